/*
 * Tracks the link to the dispatch database and mirrors each fixture's state into it. SetSysLive
 * keeps _isDplConnected current, and for some modes _isSqlSverConnected too. It does this either
 * by probing a table chosen by start mode or, by default, by bumping a heartbeat row.
 * OnTimeN2DplSqlProcess is driven by _threadRunIndex; it maps every fixture's progress and channel
 * protection codes to a floor state in ChangeProgressToFloorStatus and writes each one through
 * UpdateDplSqlFloorStatus. The _dicFloorStatus cache holds the last state written for each fixture
 * and feeds back into later decisions. The heartbeat, floor-status and start-request statements go
 * to SQL Server in DCIRSorting and Perfermance modes and to MySQL in every other mode.
 */
namespace AutoLine
{
    using Common;
    using Common.Resource;
    using Interface.LeakRate;
    using System;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;
    using Upgrade;
    using Leaver = Common.Log.Leaver;

    public partial class AutoLine
    {
        /// <summary>
        /// Refreshes the connection flags. With neither database enabled it does nothing. Modes
        /// with a fixed probe table run one read per call and return. Only the modes that fall
        /// through use the sys_live heartbeat, which is also the only path that raises
        /// ConnectedStatusChanged and the tip. Passing bOnTimer as false forces the heartbeat at
        /// once instead of waiting for its tick.
        /// </summary>
        private void SetSysLive(bool bOnTimer)
        {
            try
            {
                if (!this._config.HasMysql && !this._config.SQLHasMysql)
                {
                    return;
                }
                // Because of the grouping, Elc, Prepare, Merry, Phase2Jk, Phase2Jk2 and BHTogether
                // always take this branch. K5Elec, PackInMould, Phase2Client, FFT, AlBack and
                // AlBackFw take it only when IsMesReform is set; otherwise they fall through to
                // the later checks.
                if ((((this.StartModee == SystemSet.StartMode.Elc) || (this.StartModee == SystemSet.StartMode.Prepare)) || ((this.StartModee == SystemSet.StartMode.Merry) || (this.StartModee == SystemSet.StartMode.Phase2Jk))) || ((this.StartModee == SystemSet.StartMode.Phase2Jk2) || (this.StartModee == SystemSet.StartMode.BHTogether)) || ((((this.StartModee == SystemSet.StartMode.K5Elec) || (this.StartModee == SystemSet.StartMode.PackInMould)) || ((this.StartModee == SystemSet.StartMode.Phase2Client) || (this.StartModee == SystemSet.StartMode.FFT)) || ((this.StartModee == SystemSet.StartMode.AlBack) || (this.StartModee == SystemSet.StartMode.AlBackFw))) && this._config.IsMesReform))
                {
                    string sqlStr = "SELECT * FROM  sc_barcode_table LIMIT 1";
                    // A non-empty result marks the link as up. An empty result leaves
                    // _isDplConnected as it was, so this branch only ever sets the flag.
                    if (Common.MySqlHelper.Execute(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, this._config.DplPort, sqlStr).Count > 0)
                    {
                        this._isDplConnected = true;
                    }
                    return;
                }
                if ((SystemSet.IsFTW(this.StartModee) || (this.StartModee == SystemSet.StartMode.AgeingCapReproduction)) || (this.StartModee == SystemSet.StartMode.CNETester))
                {
                    // The probed table name comes from the factory and depends on IsMesReform.
                    // Unlike the branch above, an empty result is logged and clears the flag.
                    string tableName = this._iFactory.GetTableName(this._config.IsMesReform, false);
                    string sqlStr = string.Format("SELECT * FROM  {0} LIMIT 1", tableName);
                    if (Common.MySqlHelper.Execute(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, this._config.DplPort, sqlStr).Count > 0)
                    {
                        this._isDplConnected = true;
                    }
                    else
                    {
                        Common.LogFile.LogErr(string.Format("没有查询到一条数据,判定为连接数据库失败,执行sql语句:{0}", sqlStr));
                        this._isDplConnected = false;
                    }
                    return;
                }
                if (this.StartModee == SystemSet.StartMode.DCIR)
                {
                    // DCIR mode reaches the dispatch settings through the SQL Server helper.
                    // InitName sets the helper's connection before the query text is assigned and
                    // DoSelect runs it. The result must have both rows and columns to count as
                    // connected.
                    Common.SqlServerHelper.InitName(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd);
                    Common.SqlServerHelper.SqlState = string.Format("select TOP 1 * from {0}.dbo.tb_after_gradedata", this._config.DplDbName);
                    DataTable table2 = Common.SqlServerHelper.DoSelect();
                    if ((table2.Rows.Count > 0) && (table2.Columns.Count > 0))
                    {
                        this._isDplConnected = true;
                    }
                    return;
                }
                if (this.StartModee == SystemSet.StartMode.GarlavioPackageBarcodePrint)
                {
                    // Like the first branch, this probe and the one for IxveBexSX and EvtaTro only
                    // ever set the flag; an empty table leaves it unchanged.
                    string str4 = "SELECT * FROM  semiautochg LIMIT 1";
                    if (Common.MySqlHelper.Execute(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, this._config.DplPort, str4).Count > 0)
                    {
                        this._isDplConnected = true;
                    }
                    return;
                }
                if ((this.StartModee == SystemSet.StartMode.IxveBexSX) || (this.StartModee == SystemSet.StartMode.EvtaTro))
                {
                    string str5 = "SELECT * FROM  cells LIMIT 1";
                    if (Common.MySqlHelper.Execute(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, this._config.DplPort, str5).Count > 0)
                    {
                        this._isDplConnected = true;
                    }
                    return;
                }
                if (this.StartModee == SystemSet.StartMode.LorlaVio)
                {
                    string str6 = "SELECT * FROM  dcir_starts LIMIT 1";
                    if (Common.MySqlHelper.Execute(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, this._config.DplPort, str6).Count > 0)
                    {
                        this._isDplConnected = true;
                    }
                    else
                    {
                        this._isDplConnected = false;
                    }
                    // LorlaVio is the only mode here that checks both databases on each call and
                    // sets both flags either way. A failure on one side does not stop the other
                    // check.
                    str6 = "select * from sysobjects where name = 'DCIR'";
                    if (Common.SqlServerHelper.Execute(this._config.SQLDplIP, this._config.SQLDplDbName, this._config.SQLDplUserName, this._config.SQLDplPwd, this._config.nSQLDplPort, str6).Count > 0)
                    {
                        this._isSqlSverConnected = true;
                    }
                    else
                    {
                        this._isSqlSverConnected = false;
                    }
                    return;
                }
                // These sorting modes check only the SQL Server side, with a sysobjects lookup for
                // the named table. They set _isSqlSverConnected and leave _isDplConnected
                // untouched.
                if ((((this._sysConfig.sysSet.StartModee == SystemSet.StartMode.OCVsortingMachine) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.OCVsortingMachine2)) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.OCVAgingSortingMachine)) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.LaminateSort))
                {
                    // OCVAgingSortingMachine and LaminateSort look for AHLS_Shell_data;
                    // OCVsortingMachine and OCVsortingMachine2 look for AHLS_Soft_data.
                    string table = "AHLS_Soft_data";
                    if ((this._sysConfig.sysSet.StartModee == SystemSet.StartMode.OCVAgingSortingMachine) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.LaminateSort))
                    {
                        table = "AHLS_Shell_data";
                    }
                    string str8 = "select * from sysobjects where name = '" + table + "'";
                    if (Common.SqlServerHelper.Execute(this._config.SQLDplIP, this._config.SQLDplDbName, this._config.SQLDplUserName, this._config.SQLDplPwd, this._config.nSQLDplPort, str8).Count > 0)
                    {
                        this._isSqlSverConnected = true;
                    }
                    else
                    {
                        this._isSqlSverConnected = false;
                    }
                    return;
                }
                if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.PolymerContactInternalResistance)
                {
                    string str9 = string.Empty;
                    // Only the DicFixFormOrCap entry for key 1 is consulted. It decides whether
                    // the FromData or the CapData table name is probed.
                    if (this._config.DicFixFormOrCap[1] == FORM_TYPE.FORM)
                    {
                        str9 = this._config.FromData;
                    }
                    else
                    {
                        str9 = this._config.CapData;
                    }
                    string str10 = "SELECT * FROM  " + str9 + " LIMIT 1";
                    if (Common.MySqlHelper.Execute(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, this._config.DplPort, str10).Count > 0)
                    {
                        this._isDplConnected = true;
                    }
                    return;
                }
                // Sets the heartbeat spacing: every 6th tick while connected, every 60th while
                // not. With _threadRunIndex at 12, a connected station writes (12 % 6 == 0), while
                // a disconnected one waits for 60, 120 and so on. A call with bOnTimer false
                // writes at once.
                int num = 6;
                if (!this._isDplConnected)
                {
                    num = 60;
                }
                if (!bOnTimer || ((this._threadRunIndex % num) == 0))
                {
                    // The heartbeat row is keyed by "form_" plus the station id from GetAtlComID.
                    // The write counts as successful unless the helper returns -1.
                    string str11 = "form_" + Common.ComputerName.GetAtlComID(true);
                    bool flag = true;
                    if ((this._sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIRSorting) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Perfermance))
                    {
                        string str12 = "update sys_live_table set sys_live = sys_live + 1,sys_time=GETDATE() where sys_name = '" + str11 + "'";
                        flag = Common.SqlServerHelper.ExecuteNonQuery(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, str12) != -1;
                    }
                    else
                    {
                        string str13 = "update sys_live_table set sys_live = sys_live + 1,sys_time=NOW() where sys_name = '" + str11 + "'";
                        flag = Common.MySqlHelper.ExecuteNonQuery(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, str13) != -1;
                    }
                    // Only a change of state raises the event and the tip. The event fires before
                    // the flag is assigned, so handlers that read _isDplConnected still see the
                    // old value.
                    if (flag != this._isDplConnected)
                    {
                        if (this.ConnectedStatusChanged != null)
                        {
                            this.ConnectedStatusChanged(this, new EventArgs());
                        }
                        this._isDplConnected = flag;
                        this.SetDplConnectChanged();
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception exception)
            {
                // A thread abort is caught above without logging, and the runtime re-raises it
                // after that catch. Any other failure is only logged here, and the connection
                // flags keep whatever value they had before the throw.
                Common.LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Reports the new link state against fixture 0: as a log entry when connected and as a
        /// fault when not. In this file it is called only after _isDplConnected has been updated.
        /// </summary>
        private void SetDplConnectChanged()
        {
            if (this._isDplConnected)
            {
                this.SendTip(0, Leaver.Log, Resource.AutoLineN20Send5);
            }
            else
            {
                this.SendTip(0, Leaver.Fault, Resource.AutoLineN20Send6);
            }
        }

        /// <summary>
        /// Runs the periodic dispatch work, skipped unless MySQL is enabled and the link is up.
        /// Only the auto-line modes do anything. Every even tick refreshes floor states for all
        /// fixtures and polls put requests, and every 6th tick also handles door instructions and
        /// smoke. Ticks 0 and 6 run all four calls; tick 4 runs only the first two.
        /// </summary>
        private void OnTimeN2DplSqlProcess()
        {
            try
            {
                if (this.DebugLog)
                {
                    Common.LogFile.LogHit(string.Format("OTN start", new object[0]));
                }
                if (this._config.HasMysql)
                {
                    if (this._isDplConnected)
                    {
                        // This mode list matches the guard in SetN2StartFinish and ResetStartReq.
                        if ((((this.StartModee == SystemSet.StartMode.Auto) || (this.StartModee == SystemSet.StartMode.ElcRevise)) || ((this.StartModee == SystemSet.StartMode.AutoRevise) || SystemSet.IsQHAutoProject(this.StartModee))) || (SystemSet.IsL52AutoProject(this.StartModee) || SystemSet.IsC2AutoProject(this.StartModee)))
                        {
                            if ((this._threadRunIndex % 2) == 0)
                            {
                                this.ChangeProgressToFloorStatus(0);
                                this.OnTimerGetPutReq();
                            }
                            if ((this._threadRunIndex % 6) == 0)
                            {
                                this.OnTimerUpdateDoorInstruction();
                                this.OnTimerUpdateSmoke();
                            }
                        }
                        if (this.DebugLog)
                        {
                            Common.LogFile.LogHit(string.Format("OTN end", new object[0]));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Common.LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Maps each fixture's progress to a floor state and writes it. nFixID 0 means every
        /// fixture; any other value limits the pass to the fixture with that FixtureID. The list
        /// index i is zero-based, while FixtureID is compared as it stands. Branches that only
        /// continue leave the stored state untouched.
        /// </summary>
        private void ChangeProgressToFloorStatus(int nFixID)
        {
            try
            {
                for (int i = 0; i < this._config.TotalFixCount; i++)
                {
                    // An index beyond the end of _listFistureStatus throws, and the catch below
                    // ends the pass for all remaining fixtures.
                    FixtureStatus item = this._listFistureStatus[i];
                    if ((nFixID != 0) && (nFixID != item.FixtureID))
                    {
                        continue;
                    }
                    // Fixtures before this station's first device are skipped. With StartDevID 2
                    // and FixCountEachDev 4, indices 0 to 3 are ignored and processing starts at
                    // index 4.
                    if (i >= ((this._config.StartDevID - 1) * this._config.FixCountEachDev))
                    {
                        // Debug-mode and offline fixtures are reported as Off before any channel
                        // or progress checks.
                        if (item.Modee == FixtureStatus.Mode.debug)
                        {
                            this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.Off);
                            continue;
                        }
                        if (!this.IsFixOnLine(i))
                        {
                            this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.Off);
                            continue;
                        }
                        // While the last written state is Reinstall or Losing and a channel is
                        // still firing, IsNoFire is false. Nothing is written in that case, so
                        // that state stays in the database.
                        if (this.IsNoFire(item.FixtureID))
                        {
                            // Reinstall or Losing protection on any channel overrides all of the
                            // progress-based mapping below.
                            N2Define.FloorState chlFire = this.GetChlFire(item.FixtureID);
                            if (chlFire != N2Define.FloorState.Off)
                            {
                                this.UpdateDplSqlFloorStatus(item, chlFire);
                                continue;
                            }
                            // For the active test phases, channel protection codes come first.
                            // Without a mapped code, an error text turns Running into Process and
                            // the result phases into NgExport, and no error text means Ready.
                            if (((item.Progres == FixtureStatus.Progress.Running) || (item.Progres == FixtureStatus.Progress.Export)) || ((item.Progres == FixtureStatus.Progress.GetResult) || (item.Progres == FixtureStatus.Progress.SendResult)))
                            {
                                N2Define.FloorState n2PrtFloorStatus = this.GetN2PrtFloorStatus(item.FixtureID);
                                if (n2PrtFloorStatus != N2Define.FloorState.Off)
                                {
                                    this.UpdateDplSqlFloorStatus(item, n2PrtFloorStatus);
                                    continue;
                                }
                                if (!string.IsNullOrWhiteSpace(item.Errorr))
                                {
                                    if (item.Progres == FixtureStatus.Progress.Running)
                                    {
                                        this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.Process);
                                        continue;
                                    }
                                    if (((item.Progres == FixtureStatus.Progress.Export) || (item.Progres == FixtureStatus.Progress.GetResult)) || (item.Progres == FixtureStatus.Progress.SendResult))
                                    {
                                        this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.NgExport);
                                        continue;
                                    }
                                }
                                this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.Ready);
                                continue;
                            }
                            if (item.Progres == FixtureStatus.Progress.TestFinish)
                            {
                                // The finish result comes from GetProgressCnd with step 1: open
                                // means Ok, otherwise Ng. A null result writes nothing on this
                                // pass.
                                ProgressCnd progressCnd = this.GetProgressCnd(item, 1);
                                if (progressCnd != null)
                                {
                                    if (progressCnd.bOpen)
                                    {
                                        this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.Ok);
                                        continue;
                                    }
                                    this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.Ng);
                                    continue;
                                }
                                continue;
                            }
                            if (item.Progres == FixtureStatus.Progress.Free)
                            {
                                this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.Idle);
                                continue;
                            }
                            if (item.Progres == FixtureStatus.Progress.WaitStart)
                            {
                                // Once WaitPress has been cached, the fixture is left alone.
                                // Otherwise a fitted suction nozzle triggers a press request and a
                                // press-state update, and a missing one is reported as InstrError.
                                if (!this._dicFloorStatus.ContainsKey(item.FixtureID) || (this._dicFloorStatus[item.FixtureID] != N2Define.FloorState.WaitPress))
                                {
                                    if (this.IsPlugSuctionNozzle(item))
                                    {
                                        this.ExecuteReqPress(item);
                                        this.UpdatePressState(item);
                                        continue;
                                    }
                                    this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.InstrError);
                                    continue;
                                }
                                continue;
                            }
                            // Covers the start-up phases. With an error text, BlockUp and LeakRate
                            // use the state their window recorded, falling back to InitError and
                            // Purge respectively. Any other phase with an error is ConfigError.
                            // Without an error text, all of these phases report InstrError.
                            if ((((item.Progres == FixtureStatus.Progress.CheckCanStart) || (item.Progres == FixtureStatus.Progress.Starting)) || ((item.Progres == FixtureStatus.Progress.GetBarcode) || (item.Progres == FixtureStatus.Progress.GetStep))) || ((item.Progres == FixtureStatus.Progress.BlockUp) || (item.Progres == FixtureStatus.Progress.LeakRate)))
                            {
                                if (!string.IsNullOrWhiteSpace(item.Errorr))
                                {
                                    if (item.Progres == FixtureStatus.Progress.BlockUp)
                                    {
                                        if (item.BlockUpWnd.errFloorState != N2Define.FloorState.Off)
                                        {
                                            this.UpdateDplSqlFloorStatus(item, item.BlockUpWnd.errFloorState);
                                            continue;
                                        }
                                        this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.InitError);
                                        continue;
                                    }
                                    if (item.Progres == FixtureStatus.Progress.LeakRate)
                                    {
                                        if (item.LeakRateWnd.errFloorState != N2Define.FloorState.Off)
                                        {
                                            this.UpdateDplSqlFloorStatus(item, item.LeakRateWnd.errFloorState);
                                            continue;
                                        }
                                        this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.Purge);
                                        continue;
                                    }
                                    this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.ConfigError);
                                    continue;
                                }
                                this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.InstrError);
                                continue;
                            }
                            if (item.Progres == FixtureStatus.Progress.WaitCali)
                            {
                                this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.WantNegaPressCali);
                                continue;
                            }
                            if (item.Progres == FixtureStatus.Progress.Caliing)
                            {
                                this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.IngNegaPressCali);
                                continue;
                            }
                            if (item.Progres == FixtureStatus.Progress.CaliFinish)
                            {
                                this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.LeakRateCali);
                                continue;
                            }
                            // Perfermance mode shifts the calibration states by one step. Waiting
                            // already shows IngNegaPressCali, the running phase writes nothing,
                            // and the finish shows Ok instead of LeakRateCali.
                            if (item.Progres == FixtureStatus.Progress.WaitNegaPressCali)
                            {
                                if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Perfermance)
                                {
                                    this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.IngNegaPressCali);
                                    continue;
                                }
                                this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.WantNegaPressCali);
                                continue;
                            }
                            if (item.Progres == FixtureStatus.Progress.NegaPressCali)
                            {
                                if (this._sysConfig.sysSet.StartModee != SystemSet.StartMode.Perfermance)
                                {
                                    this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.IngNegaPressCali);
                                    continue;
                                }
                                continue;
                            }
                            if (item.Progres == FixtureStatus.Progress.NegaPressCaliFinish)
                            {
                                if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Perfermance)
                                {
                                    // In Perfermance mode, Ok is written only when no state is
                                    // cached yet or the cached state is IngNegaPressCali. Once Ok
                                    // or any other state is cached, later passes leave it alone.
                                    if (!this._dicFloorStatus.ContainsKey(item.FixtureID))
                                    {
                                        this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.Ok);
                                    }
                                    else if (this._dicFloorStatus[item.FixtureID] == N2Define.FloorState.IngNegaPressCali)
                                    {
                                        this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.Ok);
                                    }
                                    continue;
                                }
                                this.UpdateDplSqlFloorStatus(item, N2Define.FloorState.LeakRateCali);
                                continue;
                            }
                            // Any other progress value leaves the floor state unchanged.
                            continue;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Common.LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Returns false only when the cached state is Reinstall or Losing and at least one
        /// configured channel is in FIRE or ExFIRE. A missing cache entry or a null channel counts
        /// as no fire. nFixID is one-based, hence the -1 when fetching the channel config.
        /// </summary>
        private bool IsNoFire(int nFixID)
        {
            if (this._dicFloorStatus.ContainsKey(nFixID) && ((this._dicFloorStatus[nFixID] == N2Define.FloorState.Reinstall) || (this._dicFloorStatus[nFixID] == N2Define.FloorState.Losing)))
            {
                foreach (FixtureConfig config in this._config.GetChlConfig(nFixID - 1))
                {
                    Common.Channel channel = this.LookForChl(nFixID, config, false);
                    if ((channel != null) && ((channel.WorkTypee == WorkType.type.FIRE) || (channel.WorkTypee == WorkType.type.ExFIRE)))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Scans the fixture's channels in configuration order. It returns Reinstall or Losing for
        /// the first match among channels in FIRE, ExFIRE, ng_stop or FIRE_PAUSE_WQY_END, and Off
        /// when none matches.
        /// </summary>
        private N2Define.FloorState GetChlFire(int nFixID)
        {
            foreach (FixtureConfig config in this._config.GetChlConfig(nFixID - 1))
            {
                Common.Channel channel = this.LookForChl(nFixID, config, false);
                if ((channel != null) && (((channel.WorkTypee == WorkType.type.FIRE) || (channel.WorkTypee == WorkType.type.ExFIRE)) || ((channel.WorkTypee == WorkType.type.ng_stop) || (channel.WorkTypee == WorkType.type.FIRE_PAUSE_WQY_END))))
                {
                    if (channel.PrtCode == 0x143)
                    {
                        return N2Define.FloorState.Reinstall;
                    }
                    if ((channel.PrtCode == 0x114) || (channel.PrtCode == 0x142))
                    {
                        return N2Define.FloorState.Losing;
                    }
                }
            }
            return N2Define.FloorState.Off;
        }

        /// <summary>
        /// Turns channel protection codes into a floor state for an active fixture. The first
        /// channel, in configuration order, whose code is mapped decides the result. On each
        /// channel, Reinstall and Losing are checked before the fire-only codes. Off tells the
        /// caller to fall back to its error and Ready logic.
        /// </summary>
        private N2Define.FloorState GetN2PrtFloorStatus(int nFixID)
        {
            int num = 0;
            foreach (FixtureConfig config in this._config.GetChlConfig(nFixID - 1))
            {
                Common.Channel channel = this.LookForChl(nFixID, config, false);
                if ((channel != null) && ((channel.WorkTypee == WorkType.type.FIRE) || (channel.WorkTypee == WorkType.type.ExFIRE)))
                {
                    // Counts firing channels. Because of the early returns, the count only matters
                    // when no channel had a mapped code.
                    num++;
                }
                if ((channel != null) && (((channel.WorkTypee == WorkType.type.FIRE) || (channel.WorkTypee == WorkType.type.ExFIRE)) || ((channel.WorkTypee == WorkType.type.ng_stop) || (channel.WorkTypee == WorkType.type.FIRE_PAUSE_WQY_END))))
                {
                    if (channel.PrtCode == 0x143)
                    {
                        return N2Define.FloorState.Reinstall;
                    }
                    if ((channel.PrtCode == 0x114) || (channel.PrtCode == 0x142))
                    {
                        return N2Define.FloorState.Losing;
                    }
                }
                if ((channel != null) && ((channel.WorkTypee == WorkType.type.FIRE) || (channel.WorkTypee == WorkType.type.ExFIRE)))
                {
                    if (channel.PrtCode == 0x99)
                    {
                        return N2Define.FloorState.WaitTest;
                    }
                    if (channel.PrtCode == 0xce)
                    {
                        return N2Define.FloorState.StartPump;
                    }
                    if (channel.PrtCode == 0xcf)
                    {
                        return N2Define.FloorState.Purge;
                    }
                    if (this.IsfsVacuumPrt(channel.PrtCode))
                    {
                        return N2Define.FloorState.Clearing;
                    }
                    if (channel.PrtCode == 0x98)
                    {
                        return N2Define.FloorState.StablePump;
                    }
                    if ((channel.PrtCode == 0x97) || (channel.PrtCode == 0x131))
                    {
                        return N2Define.FloorState.Pressurize;
                    }
                    if (channel.PrtCode == 0x9a)
                    {
                        return N2Define.FloorState.Balance;
                    }
                }
            }
            // With no mapped code, enough firing channels still mean Process. LayerProtectCount 0
            // requires every channel: 8 of 8 firing gives Process, while 7 of 8 gives Off. With
            // LayerProtectCount 3, any 3 or more firing channels are enough.
            if (this._config.LayerProtectCount == 0)
            {
                if (num >= this._config.TotalChlCountEachFix)
                {
                    return N2Define.FloorState.Process;
                }
            }
            else if (num >= this._config.LayerProtectCount)
            {
                return N2Define.FloorState.Process;
            }
            return N2Define.FloorState.Off;
        }

        /// <summary>
        /// Returns true for the fixed set of protection codes that GetN2PrtFloorStatus reports as
        /// Clearing.
        /// </summary>
        private bool IsfsVacuumPrt(uint nPrtCode)
        {
            if ((((nPrtCode == 0x94) || (nPrtCode == 140)) || ((nPrtCode == 0x8d) || (nPrtCode == 0xd1))) || ((nPrtCode == 0x155) || (nPrtCode == 0x18c)) || (((nPrtCode == 0x18d) || (nPrtCode == 0x18e)) || ((nPrtCode == 0x18f) || (nPrtCode == 400))) || (((nPrtCode == 0x191) || (nPrtCode == 0x192)) || ((nPrtCode == 0x193) || (nPrtCode == 0x194))) || (((nPrtCode == 0x195) || (nPrtCode == 0x196)) || (nPrtCode == 0x197)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes a fixture's floor state to form_status_table and caches it in _dicFloorStatus,
        /// which the other methods read back. A repeat of the cached state is skipped until 60
        /// seconds have passed, so a steady state is rewritten about once a minute: written at 0 s,
        /// skipped at 30 s, written again at 61 s.
        /// </summary>
        public void UpdateDplSqlFloorStatus(FixtureStatus fix, N2Define.FloorState t)
        {
            if ((this._dicFloorStatus.ContainsKey(fix.FixtureID) && (this._dicFloorStatus[fix.FixtureID] == t)) && ((DateTime.Now - fix.FixtureFloorStatusTime).TotalSeconds < 60.0))
            {
                return;
            }
            // The timestamp moves before the write, but the cache changes only on success. A
            // failed write of a new state is therefore retried on the next call, while a failed
            // rewrite of the cached state waits another 60 seconds.
            fix.FixtureFloorStatusTime = DateTime.Now;
            this.LogDplHit(fix.FixtureID, Leaver.Log, string.Format(Resource2.AutoLineN22LogDPT1, (int)t, N2Define.Text(t)));

            //调度数据库更新
            string strSql = "update form_status_table set floor_status = " + ((int)t).ToString() + " where mac_no = '" + this.GetN2MacID(fix) + "' and floor_no = " + this.GetN2FloorID(fix).ToString();
            // Follows the same backend rule as the heartbeat: DCIRSorting and Perfermance use SQL
            // Server, every other mode uses MySQL. A -1 from the helper counts as failure and is
            // logged against the fixture.
            if ((this._sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIRSorting) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Perfermance))
            {
                if (Common.SqlServerHelper.ExecuteNonQuery(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, strSql) == -1)
                {
                    this.LogDplHit(fix.FixtureID, Leaver.Fault, string.Format(Resource1.AutoLineN21LogDPT1, strSql));
                }
                else
                {
                    this._dicFloorStatus[fix.FixtureID] = t;
                }
            }
            else if (Common.MySqlHelper.ExecuteNonQuery(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, strSql) == -1)
            {
                this.LogDplHit(fix.FixtureID, Leaver.Fault, string.Format(Resource1.AutoLineN21LogDPT1, strSql));
            }
            else
            {
                this._dicFloorStatus[fix.FixtureID] = t;
            }
        }

        /// <summary>
        /// Answers a dispatch start request in the auto-line modes. It clears start_mac and sets
        /// start_answer to 2 on success or 1 on failure. A failed write only raises a fault tip;
        /// exceptions are logged and not passed on.
        /// </summary>
        public void SetN2StartFinish(FixtureStatus fix, bool IsSuccess)
        {
            try
            {
                if ((((this.StartModee != SystemSet.StartMode.Auto) && (this.StartModee != SystemSet.StartMode.ElcRevise)) && ((this.StartModee != SystemSet.StartMode.AutoRevise) && !SystemSet.IsQHAutoProject(this.StartModee))) && (!SystemSet.IsL52AutoProject(this.StartModee) && !SystemSet.IsC2AutoProject(this.StartModee)))
                {
                    return;
                }
                string str = !IsSuccess ? "1" : "2";
                string strSql = "update form_status_table set start_mac = 0,start_answer = " + str + " where mac_no = '" + this.GetN2MacID(fix) + "' and floor_no = " + this.GetN2FloorID(fix).ToString();
                if ((this._sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIRSorting) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Perfermance))
                {
                    if (Common.SqlServerHelper.ExecuteNonQuery(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, strSql) == -1)
                    {
                        this.SendTip(fix.FixtureID, Leaver.Fault, Resource.AutoLineN20Send7);
                    }
                }
                else if (Common.MySqlHelper.ExecuteNonQuery(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, strSql) == -1)
                {
                    this.SendTip(fix.FixtureID, Leaver.Fault, Resource.AutoLineN20Send7);
                }
            }
            catch (Exception exception)
            {
                Common.LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Clears a pending start request (start_mac 1) for an online fixture in the auto-line
        /// modes. It needs MySQL enabled and the link up, reads the row first, and writes only when
        /// the value is 1, reporting the write's outcome as a tip. A missing row is logged and
        /// tipped, and any other start_mac value is left as it is. This method has no catch, so
        /// exceptions go to the caller.
        /// </summary>
        public void ResetStartReq(FixtureStatus fix)
        {
            if ((((this.StartModee != SystemSet.StartMode.Auto) && (this.StartModee != SystemSet.StartMode.ElcRevise)) && ((this.StartModee != SystemSet.StartMode.AutoRevise) && !SystemSet.IsQHAutoProject(this.StartModee))) && (!SystemSet.IsL52AutoProject(this.StartModee) && !SystemSet.IsC2AutoProject(this.StartModee)))
            {
                return;
            }
            // IsFixOnLine takes the zero-based index, so FixtureID 1 checks index 0.
            if (this.IsFixOnLine(fix.FixtureID - 1))
            {
                if (!this._config.HasMysql)
                {
                    Common.LogFile.LogErr("复位调度启动请求时，调度数据库配置未启用勾选");
                    return;
                }
                if (!this._isDplConnected)
                {
                    Common.LogFile.LogErr("复位调度启动请求时，调度数据库未连接");
                    return;
                }
                // Both the select and the later update address the row by GetN2MacID and
                // GetN2FloorID, the same keys the floor-status update uses.
                string strSql = "select start_mac from form_status_table where mac_no = '" + this.GetN2MacID(fix) + "' and floor_no = " + this.GetN2FloorID(fix).ToString();
                DataView view = null;
                if ((this._sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIRSorting) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Perfermance))
                {
                    view = Common.SqlServerHelper.Execute(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, strSql);
                }
                else
                {
                    view = Common.MySqlHelper.Execute(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, strSql);
                }
                if ((view == null) || (view.Count <= 0))
                {
                    Common.LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                    this.SendTip(fix.FixtureID, Leaver.Fault, string.Format(Resource.AutoLineN20Send8, new object[0]));
                }
                else if (Common.Sql.ParseInt32(view, 0, "start_mac") == 1)
                {
                    strSql = "update form_status_table set start_mac = 0 where mac_no = '" + this.GetN2MacID(fix) + "' and floor_no = " + this.GetN2FloorID(fix).ToString();
                    if ((this._sysConfig.sysSet.StartModee == SystemSet.StartMode.DCIRSorting) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Perfermance))
                    {
                        if (Common.SqlServerHelper.ExecuteNonQuery(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, strSql) == -1)
                        {
                            this.SendTip(fix.FixtureID, Leaver.Fault, Resource.AutoLineN20Send9);
                        }
                        else
                        {
                            this.SendTip(fix.FixtureID, Leaver.Log, Resource.AutoLineN20Send10);
                        }
                    }
                    else if (Common.MySqlHelper.ExecuteNonQuery(this._config.DplIP, this._config.DplDbName, this._config.DplUserName, this._config.DplPwd, strSql) == -1)
                    {
                        this.SendTip(fix.FixtureID, Leaver.Fault, Resource.AutoLineN20Send9);
                    }
                    else
                    {
                        this.SendTip(fix.FixtureID, Leaver.Log, Resource.AutoLineN20Send10);
                    }
                }
            }
        }

        /// <summary>
        /// Pushes a fixture's test results and then marks the export finished. It returns false
        /// with Errorr set when the result list is empty, the insert fails or the finish update
        /// fails; an Errorr already set by a callee is kept. With bNoWriteResult the insert is
        /// skipped, but the finish update still runs. SendResultFinished becomes true only when
        /// every step succeeds.
        /// </summary>
        private bool UpdateN2Result(FixtureStatus fix)
        {
            try
            {
                if (fix.ListTestResult.Count == 0)
                {
                    fix.Errorr = Resource.AutoLineN20Send11;
                    this.SendTip(fix.FixtureID, Leaver.Fault, fix.Errorr);
                    return false;
                }
                if (this._config.bNoWriteResult)
                {
                    Common.LogFile.LogHit(string.Format("夹具{0} 不写结果到调度数据库", fix.FixtureID));
                }
                else
                {
                    bool flag = false;
                    // SY projects use their own insert path; every other mode goes through
                    // mysqlInsertDataResult.
                    if (SystemSet.IsQHAutoProject_SY(this.StartModee))
                    {
                        flag = this.SyInsertDataResult(fix);
                    }
                    else
                    {
                        flag = this.mysqlInsertDataResult(fix);
                    }
                    if (!flag)
                    {
                        if (string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = "往调度插入测试数据结果失败";
                        }
                        return false;
                    }
                }
                if (!this.UpdateN2ExportFinish(fix))
                {
                    if (string.IsNullOrWhiteSpace(fix.Errorr))
                    {
                        fix.Errorr = "更新数据导出结果完成到调度数据库失败";
                    }
                    return false;
                }
                fix.SendResultFinished = true;
                return true;
            }
            catch (Exception exception)
            {
                // An exception replaces any earlier Errorr with a generic message, and the full
                // exception goes to the error log.
                fix.Errorr = "更新测试结果到调度异常";
                Common.LogFile.LogErr("更新测试结果到调度异常：" + exception.ToString());
                return false;
            }
        }
    }
}
