/*
 * Drives the AutoLine Plus part of the MiniCell form. It sizes the fixture-status and
 * floor-temperature grids from the shared `ConfigVariable` singleton and supplies their merge
 * ranges and cell values. It also routes double-clicks and right-click menus on fixture rows to
 * dialogs that change a fixture's mode, progress, tray code, operators or history exports. State
 * is shared across calls: `_dicGridMerge` caches merge ranges, `_historyExportWnd` is created once
 * and reused, `_historyLastFix` is reused between history callbacks, and `_autoLinePlus` performs
 * the actual progress and mode changes. The status-bar helpers append connection text to a
 * caller's string and can only clear its connected flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.AutoLinePlusConfig;
using static Common.IniFile;
using Common.Log;
using Network;
using NwCaliUI;

namespace BTS.MiniCell352
{
	public partial class MiniCell : Form, ILogInfo
	{
		/// <summary>
		/// Row count is mapped device rows plus cool-fixture rows. Floor-temperature columns are 2
		/// + fixtures + cool fixtures. The loop styles only the columns between the first and the
		/// last. Example: 3 fixtures and 2 cool fixtures give 7 columns. Columns 1–3 get header
		/// format MiniShow12 with numbers 1–3, columns 4–5 get MiniShow13 with numbers 1–2, and
		/// column 6 is the filler.
		/// </summary>
		private void ResetFixture_autolinePlus()
		{
			// Must be cleared before the row count changes, otherwise GetGridMergeRule would keep
			// returning ranges computed for the old layout.
			_dicGridMerge.Clear();
			dataGridViewFixtureStatus.RowCount = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Count + AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.CoolFixCount;
			dataGridViewFixtureStatus.IsMargeRowCountPlus = true;
			// The grid calls back into GetGridMergeRule for each row index to learn which rows
			// merge.
			dataGridViewFixtureStatus.getGridMergeRuledelegate = new DataGridViewMerge.GetGridMergeRuleDelegate(GetGridMergeRule);
			dataGridViewFloorTemp.ColumnCount = 2 + AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count + AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.CoolFixCount;
			for (int i = 1; i < dataGridViewFloorTemp.ColumnCount - 1; i++)
			{
				DataGridViewColumn col = dataGridViewFloorTemp.Columns[i];
				col.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
				col.Width = 80; ;
				col.Name = string.Format("colFloorTemp{0}", i);
				// Columns up to the fixture count are fixture columns; later ones are renumbered
				// from 1 for the cool fixtures.
				if (i <= AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count)
				{
					col.HeaderText = string.Format(Common.Resource.Resource2.MiniShow12, i, this._sysConfig.SysUnit.GetUnitStr(Common.Unit.type._CC));
				}
				else
				{
					col.HeaderText = string.Format(Common.Resource.Resource2.MiniShow13, i - AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count, this._sysConfig.SysUnit.GetUnitStr(Common.Unit.type._CC));
				}
				col.ReadOnly = true;
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
			}

			// The last column fills the remaining width with a blank header so the numbered
			// columns keep their fixed 80-pixel width.
			DataGridViewColumn colLast = dataGridViewFloorTemp.Columns[dataGridViewFloorTemp.ColumnCount - 1];
			colLast.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			colLast.HeaderText = "";
			colLast.ReadOnly = true;
			colLast.SortMode = DataGridViewColumnSortMode.NotSortable;
			// One row more than the per-fixture floor count.
			dataGridViewFloorTemp.RowCount = 1 + AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneFixfloorCount;
		}
		/// <summary>
		/// The first call fills both arrays from the PLC type, but `status` is then replaced by the
		/// configured status list, so only `mergeStatus` keeps the first call's result. ID column
		/// widths become 100 only when the matching rename map has entries; otherwise the caller's
		/// widths are left as they were.
		/// </summary>
		private void GetstatusAndmergeStatus_autolinePlus(ref PlcStatus.type[] status, ref PlcStatus.type[] mergeStatus, ref int nDevIDWidth, ref int nFixIDWidth)
		{
			AutoLineLogistics.Offer.Plc.FixStatusMenuHead.GetStatusAndmergeStatus(AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.devPlcType, ref status, ref mergeStatus);
			if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.dicDevIDRename.Count > 0)
				nDevIDWidth = 100;
			if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.dicFixIDRename.Count > 0)
				nFixIDWidth = 100;
			status = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listPlcStatustype.ToArray();
		}
		/// <summary>
		/// Memoizes merge ranges per row index. On a cache miss it asks DFPMore.GetTableBoundaries.
		/// When that returns false, nothing is cached and `tpRes` is left untouched, so the same
		/// index is asked again next time.
		/// </summary>
		private bool GetGridMergeRule(int nGridIndex, ref Tuple<int, int> tpRes)
		{
			if (_dicGridMerge.ContainsKey(nGridIndex))
				tpRes = _dicGridMerge[nGridIndex];
			else
			{
				if (!AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetTableBoundaries(nGridIndex, out int nstart, out int nend))
					return false;
				tpRes = new Tuple<int, int>(nstart, nend);
				_dicGridMerge.Add(nGridIndex, tpRes);
			}
			return true;
		}

		#region 配置
		/// <summary>
		/// Explicit ILogInfo members forward to the form's output methods; note that message and
		/// level swap places in the forwarded call.
		/// </summary>
		void ILogInfo.SendTip(int nFixID, Leaver leaver, string strMsg)
		{
			OutPut(nFixID, strMsg, leaver);
		}
		void ILogInfo.SendDpl(int nFixID, Leaver leaver, string strMsg)
		{
			OutPutDpl(nFixID, strMsg, leaver, true);
		}

		/// <summary>
		/// The mapping's FixID is 1-based, so subtracting 1 gives the index into ListFixStatusPlus.
		/// Rows whose index falls past that list are ignored, as are columns that are not
		/// FixDataGridViewCol. The column's ColType then picks the action.
		/// </summary>
		private void dataGridViewFixtureStatus_CellDoubleClick_AutolinePlus(object sender, DataGridViewCellEventArgs e)
		{
			int nFixid = AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetFixDeviceMappingByDataGrid_nIndex(e.RowIndex).FixID - 1;
			if (nFixid >= AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count)
				return;
			FixStatusPlus fixPlus = AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[nFixid];

			if (!(dataGridViewFixtureStatus.Columns[e.ColumnIndex] is FixDataGridViewCol col))
				return;

			if (col.ColType == PlcStatus.type.MODE)
			{
				OnDoubleClickMode_Plus(fixPlus);
			}
			else if (col.ColType == PlcStatus.type.ProcessStatus)
			{
				OnDoubleClickProcess_Plus(fixPlus);
			}
			else if (col.ColType == PlcStatus.type.HostID || col.ColType == PlcStatus.type.error)
			{
				// Host ID and error columns both raise SelectedFix with the fixture's ID.
				SelectedFix?.Invoke(this, new MiniCellEvent(fixPlus.FixtureID));
			}
			else if (col.ColType == PlcStatus.type.DevID)
			{
				ViewUpgradeWhenDoubleClice(e);
			}
			else if (col.ColType == PlcStatus.type.FloorStatus)
			{
				OnDoubleClickFloorStatus_Plus(fixPlus);
			}
		}

		/// <summary>
		/// Only two progress values open anything: the leak-rate window or the block-up window
		/// stored on the fixture. If the stored object is null or of another type, nothing happens.
		/// Show followed by Activate brings an existing window to the front.
		/// </summary>
		private void OnDoubleClickFloorStatus_Plus(FixStatusPlus fix)
		{
			if (fix.Progres == LineStatusProgress.alStatusProgress.Leak_Leak7200_LeakSuccessu)
			{
				Interface.LeakRate.LeakRate LeakRate = fix.LeakRateWnd as Interface.LeakRate.LeakRate;
				if (LeakRate != null)
				{
					LeakRate.Show();
					LeakRate.Activate();
				}
			}
			else if (fix.Progres == LineStatusProgress.alStatusProgress.Press_TvoLeakSuccessu)
			{
				Interface.LeakRate.BlockUp blockUp = fix.BlockUpWnd as Interface.LeakRate.BlockUp;
				if (blockUp != null)
				{
					blockUp.Show();
					blockUp.Activate();
				}
			}
		}
		/// <summary>
		/// Unless passwordless switching is on, the user must log in with the ChangeMode
		/// permission. Cancelling returns before any change, and the logged name becomes the
		/// login's user. The mode toggles: TestChamber becomes Mixed, and any other mode becomes
		/// TestChamber. The change is logged, applied through _autoLinePlus, and the view
		/// refreshed.
		/// </summary>
		private void OnDoubleClickMode_Plus(FixStatusPlus fix)
		{
			string strUserName = Common.StrChg.ByteToStr(AutoLineLogistics.Static.ConfigVariable.Instance.Client.UserInfo.User);
			if (!_sysConfig.sysSet.SwitchNoPasswd)
			{
				UserLogin login = new UserLogin(AutoLineLogistics.Static.ConfigVariable.Instance.Client, Common.StrChg.ByteToStr(AutoLineLogistics.Static.ConfigVariable.Instance.Client.UserInfo.User), UserLogin.type.CheckPwd, _sysConfig);
				login.PopedomTypeList.Add(UserManager.type.ChangeMode);
				if (login.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				strUserName = login.UserName;
			}
			FixMode.Mode mode = fix.Modee;
			if (fix.Modee == FixMode.Mode.TestChamber)
			{
				mode = FixMode.Mode.Mixed;
			}
			else
			{
				mode = FixMode.Mode.TestChamber;
			}
			// log
			AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.INTERFACE, string.Format(Common.Resource.Resource2.UserTheModeIsSwitchedToTheProductionLine, strUserName, FixMode.Text(mode)));
			_autoLinePlus.SetFixProductMode(fix.FixtureID, mode);
			RefreshView();
		}

		/// <summary>
		/// Editing is disabled in the dialog while the fixture is in Mixed mode. On OK the old
		/// progress, new progress and run-once flag are logged, the new progress is saved, and only
		/// when RunOnce is set is the process executed immediately after saving.
		/// </summary>
		private void OnDoubleClickProcess_Plus(FixStatusPlus fix)
		{
			BTS.MiniCellPlus.DateGridPopup.AutolinePlusStatusWnd wnd = new BTS.MiniCellPlus.DateGridPopup.AutolinePlusStatusWnd(Client, fix.Progres, AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus, _sysConfig);
			wnd.IsDisable = (fix.Modee == FixMode.Mode.Mixed);
			if (wnd.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.INTERFACE, string.Format(Common.Resource.ResourceN.UserTheSwitchingStateOfTheSwitchingFromTheProductionLineToEnforcement, wnd.UserOperator, LineStatusProgress.Text(fix.Progres), LineStatusProgress.Text(wnd.AfterEditedProgress), (wnd.RunOnce ? Common.Resource.Resource.And1 : Common.Resource.Resource.Not)));
			_autoLinePlus.SaveProgress(fix, wnd.AfterEditedProgress);
			if (wnd.RunOnce)
			{
				_autoLinePlus.ImplementationProcess(fix);
			}
		}

		/// <summary>
		/// Selected cells that all lie in DevID columns open the upgrade menu. Because this check
		/// comes first, a single selected DevID cell also gets the upgrade menu rather than the
		/// single-cell menu.
		/// </summary>
		private void dataGridViewFixtureStatus_Right_autolinePlus(object sender, DataGridViewCellMouseEventArgs e)
		{
			DataGridViewSelectedCellCollection dataSelectedCells = dataGridViewFixtureStatus.SelectedCells;
			if (dataSelectedCells.Count < 1)
				return;
			//多选
			if (IsAllDevID(dataSelectedCells))
			{
				contextMenuStripUpgradeZwj.Show(MousePosition.X, MousePosition.Y);
				return;
			}

			if (dataGridViewFixtureStatus.SelectedCells.Count == 1)
			{
				contextMenuStrip_Single(sender, e);
			}
			else if (dataGridViewFixtureStatus.SelectedCells.Count > 1)
			{
				contextMenuStrip_Multiple(dataSelectedCells);
			}
		}

		/// <summary>
		/// The menu is rebuilt on every right-click. A floor-status column gets only the item that
		/// opens the leak-rate window; other columns get items gated by ConfigPlus flags. If every
		/// flag is off, no items are added and no menu appears.
		/// </summary>
		private void contextMenuStrip_Single(object sender, DataGridViewCellMouseEventArgs e)
		{
			FixDataGridViewCol col = dataGridViewFixtureStatus.Columns[e.ColumnIndex] as FixDataGridViewCol;
			if (col == null)
			{
				return;
			}
			cmsPlus.Items.Clear();
			if (col.ColType == PlcStatus.type.FloorStatus)
			{
				cmsPlus.Items.Add("测漏", null, contextMenuStrip_Single_LeakRat);
			}
			else
			{
				if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.IsEnterTheTrayNumber)
					cmsPlus.Items.Add("录入托盘号", null, contextMenuStrip_Single_EnterTray);
				if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.IsEnterManually)
					cmsPlus.Items.Add("手动录入条码", null, contextMenuStrip_Single_EnterManually);
				if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.IsHistoryExport)
					cmsPlus.Items.Add("历史导出", null, contextMenuStrip_Single_ExportHistory);
				if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.IsOpreator)
					cmsPlus.Items.Add("操作员配置", null, contextMenuStrip_Single_Opreator);
			}
			if (cmsPlus.Items.Count > 0)
				cmsPlus.Show(MousePosition.X, MousePosition.Y);
		}

		/// <summary>
		/// The current row is mapped to a fixture index, and only the upper bound is checked. The
		/// export window is created once, and its events are subscribed only then, so repeated
		/// opens do not attach duplicate handlers. A visible window is restored and activated; a
		/// hidden one is shown. The progress list is reassigned each time, and SelectFixID receives
		/// the 1-based fixture ID.
		/// </summary>
		private void contextMenuStrip_Single_ExportHistory(object sender, EventArgs e)
		{
			if (dataGridViewFixtureStatus.CurrentCell == null)
			{
				return;
			}
			int nIndex = RowIndexToFixIndex(dataGridViewFixtureStatus.CurrentCell.RowIndex);
			if (nIndex >= AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count)
				return;
			if (_historyExportWnd == null)
			{
				_historyExportWnd = new Interface.History.HistoryExport();
				_historyExportWnd.Client = AutoLineLogistics.Static.ConfigVariable.Instance.Client;
				_historyExportWnd.funGetFixID += Wnd_funGetFixID;
				_historyExportWnd.actExportData += _historyExportWnd_actExportData;
				_historyExportWnd.actUpData += _historyExportWnd_actUpData;
				_historyExportWnd.actGetResults += _historyExportWnd_actGetResults;
				_historyExportWnd.actSendResults += _historyExportWnd_actSendResults;
			}
			if (_historyExportWnd.Visible)
			{
				if (_historyExportWnd.WindowState == FormWindowState.Minimized)
					_historyExportWnd.WindowState = FormWindowState.Normal;
				_historyExportWnd.Activate();
			}
			else
			{
				_historyExportWnd.Show();
				if (_historyExportWnd.WindowState == FormWindowState.Minimized)
					_historyExportWnd.WindowState = FormWindowState.Normal;
			}
			_historyExportWnd.listAlStatusProgress = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listalStatusProgress;
			_historyExportWnd.SelectFixID(nIndex + 1);
		}

		/// <summary>
		/// Each history callback gets a history fixture, sets its progress to the step being
		/// replayed, and runs that step on a fresh StandardProcessApproach.
		/// </summary>
		private void _historyExportWnd_actSendResults(int fixID, string formationName, DateTime startTime)
		{
			FixStatusPlus fix = HistoryFix(fixID, formationName, startTime);
			fix.Progres = LineStatusProgress.alStatusProgress.Result_Successful;
			new AutoLineLogistics.Way.StandardProcessApproach().RunSendResult(fix);
		}

		private void _historyExportWnd_actGetResults(int fixID, string formationName, DateTime startTime)
		{
			FixStatusPlus fix = HistoryFix(fixID, formationName, startTime);
			fix.Progres = LineStatusProgress.alStatusProgress.Capacity_Grade_Export;
			new AutoLineLogistics.Way.StandardProcessApproach().RunGetResult(fix);
		}

		private void _historyExportWnd_actUpData(int fixID, string formationName, DateTime startTime)
		{
			FixStatusPlus fix = HistoryFix(fixID, formationName, startTime);
			fix.Progres = LineStatusProgress.alStatusProgress.Data_Analytic_Throw;
			new AutoLineLogistics.Way.StandardProcessApproach().RunAnalyticThrow(fix);
		}

		private void _historyExportWnd_actExportData(int fixID, string formationName, DateTime startTime)
		{
			FixStatusPlus fix = HistoryFix(fixID, formationName, startTime);
			fix.Progres = LineStatusProgress.alStatusProgress._42s_curve_expory;
			new AutoLineLogistics.Way.StandardProcessApproach().RunExport(fix);
		}

		/// <summary>
		/// Reuses the previous history fixture when both FixtureID and FormationName match;
		/// startTime is not compared. Otherwise it builds a fixture flagged IsHistory, whose device
		/// list contains every mapping with that FixID. Because the instance is cached, the
		/// progress set by callers persists on it between calls.
		/// </summary>
		private FixStatusPlus HistoryFix(int fixID, string formationName, DateTime startTime)
		{
			if (!(_historyLastFix is null) && _historyLastFix.FixtureID == fixID && _historyLastFix.FormationName == formationName)
			{
				return _historyLastFix;
			}

			FixStatusPlus fix = new FixStatusPlus();
			fix.FixtureID = fixID;
			fix.IsHistory = true;
			fix.FormationName = formationName;
			var numbers = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.FixID == fix.FixtureID).Select(f => f.DevID);
			fix.ListDevID.AddRange(numbers.ToList()) ;
			_historyLastFix = fix;
			return _historyLastFix;
		}

		/// <summary>
		/// Converts the device UID to a device ID, then resolves the fixture from device, unit and
		/// channel.
		/// </summary>
		private int Wnd_funGetFixID(uint dev_uid, int unit_id, int chl_id)
		{
			return AutoLineLogistics.Offer.GetDevFixID.DFPMore.FindFixID((int)ValueValidate.GetDevIDFromDevUid(dev_uid), unit_id, chl_id);
		}

		/// <summary>
		/// The entry dialog works on the fixture's first device only and receives the live
		/// ConfigPlus. On OK the whole configuration is written to the config file.
		/// </summary>
		private void contextMenuStrip_Single_EnterManually(object sender, EventArgs e)
		{
			if (dataGridViewFixtureStatus.CurrentCell == null)
			{
				return;
			}
			int nIndex = RowIndexToFixIndex(dataGridViewFixtureStatus.CurrentCell.RowIndex);
			if (nIndex >= AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count)
				return;
			FixStatusPlus fix = AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[nIndex];
			Interface.EntryInterface.mebPlusWnd wnd = new Interface.EntryInterface.mebPlusWnd(AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus, fix.FixtureID, fix.ListDevID[0])
			{
				_fixIDRename = AutoLineLogistics.Offer.Other.Other.GetFixNameRename_Pure(fix.FixtureID),
				_devDRename = AutoLineLogistics.Offer.Other.Other.GetDevNameRename_Pure(fix.ListDevID[0])
			};
			if (wnd.ShowDialog() == DialogResult.OK)
			{
				AutoLineConfigPlus.SaveConfig(AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus, AutoLineLogistics.Static.ConfigVariable.Instance.ConfigFileName);
			}
		}

		/// <summary>
		/// On OK the shared ConfigPlus, which the operator dialog was given directly, is written to
		/// the config file.
		/// </summary>
		private void contextMenuStrip_Single_Opreator(object sender, EventArgs e)
		{
			if (dataGridViewFixtureStatus.CurrentCell == null)
			{
				return;
			}
			int nIndex = RowIndexToFixIndex(dataGridViewFixtureStatus.CurrentCell.RowIndex);
			if (nIndex >= AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count)
				return;
			FixStatusPlus fix = AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[nIndex];
			Operator fm = new Operator();
			fm._configPlus = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus;
			fm.bIsPlus = true;
			if (fm.ShowDialog() == DialogResult.OK)
			{
				AutoLineConfigPlus.SaveConfig(AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus, AutoLineLogistics.Static.ConfigVariable.Instance.ConfigFileName);
			}
		}

		/// <summary>
		/// Tray entry is allowed only while the fixture's progress is Patient; any other progress
		/// shows a message and stops.
		/// </summary>
		private void contextMenuStrip_Single_EnterTray(object sender, EventArgs e)
		{
			if (dataGridViewFixtureStatus.CurrentCell == null)
			{
				return;
			}
			int nIndex = RowIndexToFixIndex(dataGridViewFixtureStatus.CurrentCell.RowIndex);
			if (nIndex >= AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count)
				return;
			FixStatusPlus fix = AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[nIndex];
			if (fix.Progres != LineStatusProgress.alStatusProgress.Patient)
			{
				MessageBox.Show("当前夹具产线状态不处于等待启动,不能录入托盘编码");
				return;
			}
			Interface.EntryInterface.TrayWnd wnd = new Interface.EntryInterface.TrayWnd();
			if (wnd.ShowDialog() == DialogResult.OK)
			{
				// The tray code is kept on the fixture and persisted under a per-fixture INI key,
				// for example TrayCode5 for fixture 5, before progress advances through
				// SaveProgress_AutoSwitch.
				fix.TrayCode = wnd.TrayCode;
				AutoLineLogistics.Static.ConfigVariable.Instance.WriteIni(string.Format("TrayCode{0}", fix.FixtureID), fix.TrayCode);
				_autoLinePlus.SaveProgress_AutoSwitch(fix);
			}
		}

		/// <summary>
		/// Same window lookup as the floor-status double-click, but without checking the fixture's
		/// progress first.
		/// </summary>
		private void contextMenuStrip_Single_LeakRat(object sender, EventArgs e)
		{
			if (dataGridViewFixtureStatus.CurrentCell == null)
			{
				return;
			}
			int nIndex = RowIndexToFixIndex(dataGridViewFixtureStatus.CurrentCell.RowIndex);
			if (nIndex >= AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count)
				return;
			FixStatusPlus fix = AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[nIndex];
			Interface.LeakRate.LeakRate LeakRate = fix.LeakRateWnd as Interface.LeakRate.LeakRate;
			if (LeakRate != null)
			{
				LeakRate.Show();
				LeakRate.Activate();
			}
		}

		private void contextMenuStrip_Multiple(DataGridViewSelectedCellCollection dataSelectedCells)
		{
		}


		/// <summary>
		/// Returns true for an empty selection; the right-click handler returns before that case.
		/// </summary>
		bool IsAllDevID(DataGridViewSelectedCellCollection dataSelectedCells)
		{
			bool bTemp = true;
			foreach (DataGridViewCell cell in dataSelectedCells)
			{
				if (!(dataGridViewFixtureStatus.Columns[cell.ColumnIndex] is FixDataGridViewCol col) || col.ColType != PlcStatus.type.DevID)
				{
					bTemp = false;
					break;
				}
			}
			return bTemp;
		}

		/// <summary>
		/// Fan state is filled first, then PLC status; if both set the value, the PLC status call
		/// runs last.
		/// </summary>
		private void dataGridViewFixtureView_CellValueNeeded_AutolinePlus(object sender, DataGridViewCellValueEventArgs e, FixDataGridViewCol col, DataGridViewCell cell)
		{
			dataGridViewFixtureView_FanState_autolinePlus(cell, col, e);

			dataGridViewFixtureView_ValueNeeded_PLCStatus_plus(cell, col, e);
		}
		#endregion
		#region BtnPlus
		/// <summary>
		/// The config file text is read before the dialog opens so the pre-edit content can be
		/// logged. Editing is disabled while the start button is hidden. On OK the new ConfigPlus
		/// replaces the shared one, every fixture is reset, and the grids are rebuilt. Line breaks
		/// in the old text are replaced with %%%% so it fits on one log line.
		/// </summary>
		private void btnConfigSetting_AutolinePlus()
		{
			string strCfgFile = Common.BTS.ConfigDir() + "\\" + AutoLineLogistics.Static.ConfigVariable.Instance.ConfigFileName + "AutoLineConfigPlus.iconf";
			using (BTS.MiniCellPlus.Config.ConfigMainWnd dlg = new BTS.MiniCellPlus.Config.ConfigMainWnd())
			{
				dlg.ConfigPlus = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus;
				dlg.ClientBts = this.Client;
				dlg.SysConfig = _sysConfig;
				if (!btnItemStart.Visible)
					dlg.EnableEdit = false;
				string strBefore = string.Empty;
				if (System.IO.File.Exists(strCfgFile))
					strBefore = System.IO.File.ReadAllText(strCfgFile, System.Text.Encoding.Default);
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus = dlg.ConfigPlus;
					_autoLinePlus.ResetAllFix();
					ResetFixture();

					strBefore = strBefore.Replace("\r\n", "%%%%");
					Common.LogAction.WriteLine(LogAction.LogType.BTS_SETTING, dlg.User, strBefore);
				}
			}
		}
		#endregion


		/// <summary>
		/// The column type's offset from PressurizationStart gives the storage index; columns
		/// before it give a negative value and are skipped. Rows past device plus cool rows are
		/// left alone, and cool-fixture rows show "--".
		/// </summary>
		private void dataGridViewFixtureView_FanState_autolinePlus(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
		{
			int index = col.ColType - PlcStatus.type.PressurizationStart;
			if (index >= 0)
			{
				int nDevCount = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Count;
				int nAllCount = nDevCount + AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.CoolFixCount;
				if (e.RowIndex >= nAllCount)
					return;
				if (e.RowIndex < nDevCount)
					OnMiniCellFixFanState_autolinePlus(cell, e, index);
				else
				{
					e.Value = "--";
				}
			}
		}

		/// <summary>
		/// The device is looked up by DevID cut to its low byte (for example, 300 becomes 44).
		/// Status 0 shows undefined with the warning style, 1 shows good with the normal style, and
		/// 2 shows bad with the warning style. Any other status, no connection or no device keeps
		/// the offline style. An offline fixture forces the offline style whatever value was set.
		/// </summary>
		private void OnMiniCellFixFanState_autolinePlus(DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nWholeStatusIndex)
		{
			Common.Device.PLCWholeStatus wholeStatus = null;
			Device device = null;
			int fixIndex = RowIndexToFixIndex(e.RowIndex);
			FixStatusPlus fix = AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[fixIndex];

			Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping fd = AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetFixDeviceMappingByDataGrid_nIndex(e.RowIndex);

			if (Client != null && Client.Connected)
			{
				device = Client.LookForDev(DeviceType, (ushort)(byte)fd.DevID);
			}
			if (device != null)
				wholeStatus = device.PlcWholeStatus;
			DataGridViewCellStyle cellstyle = _styleOffline;
			if (wholeStatus != null)
			{
				if (wholeStatus.GetPlcStatus(Common.Device.PLCWholeStatus.type.EnergyStorage, nWholeStatusIndex) == 0)
				{
					e.Value = Common.Resource.Resource.undefine;
					cellstyle = this._styleWarning;
				}
				else if (1 == wholeStatus.GetPlcStatus(Common.Device.PLCWholeStatus.type.EnergyStorage, nWholeStatusIndex))
				{
					e.Value = Common.Resource.Resource.good;
					cellstyle = _styleNormal;
				}
				else if (2 == wholeStatus.GetPlcStatus(Common.Device.PLCWholeStatus.type.EnergyStorage, nWholeStatusIndex))
				{
					e.Value = Common.Resource.Resource.bad;
					cellstyle = _styleWarning;
				}
			}
			if (!AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Heat(fixIndex))
			{
				cellstyle = _styleOffline;
			}
			cell.Style = cellstyle;
		}


		/// <summary>
		/// These status-bar helpers only append text and can only set `bConnect` to false, so any
		/// one failing check marks the whole bar disconnected.
		/// </summary>
		private void StatusBar_WCF(ref string strTip, ref bool bConnect)
		{
			if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listWCFType.Count > 0)
			{
				strTip += "   " + Common.Resource.Resource.MiniShow6;
				if (WCFManager.MiddleNotify.Instance.IsStartWCFServer)
					strTip += Common.Resource.Resource.MiniShow7;
				else
				{
					strTip += Common.Resource.Resource.disconnect;
					bConnect = false;
				}
			}
		}
		/// <summary>
		/// Only docking PLC types are reported; a missing or unconnected TCP client counts as
		/// disconnected.
		/// </summary>
		private void StatusBar_PlcConnet(ref string strTip, ref bool bConnect)
		{
			AutoLineConfigPlus cfgPlus = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus;
			if (Common.Device.IsDockingPlc(cfgPlus.devPlcType))
			{
				strTip += string.Format("   PLC:{0},{1},", cfgPlus.plcTcpClientIp, cfgPlus.plcTcpClientProt);
				if (AutoLineLogistics.Static.ConfigVariable.Instance.TcpClient == null || !AutoLineLogistics.Static.ConfigVariable.Instance.TcpClient.IsTcpConnect)
				{
					strTip += Common.Resource.Resource.disconnect;
					bConnect = false;
				}
				else
					strTip += Common.Resource.Resource.connect;
			}
		}
		/// <summary>
		/// External database status is shown only when database types are configured and the
		/// current type is not mssql.
		/// </summary>
		private void StatusBar_Sql(ref string strTip, ref bool bConnect)
		{
			AutoLineConfigPlus cfgPlus = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus;
			if (cfgPlus.listDatabaseType.Count > 0 && cfgPlus.currDatabaseType != MethodOfObta.DatabaseType.mssql)
			{
				strTip += string.Format("   外部数据库:{0},{1},", cfgPlus.Database_IP, cfgPlus.Database_port);
				if (_autoLinePlus.IsDplConnected == true)
					strTip += Common.Resource.Resource.connect;
				else
				{
					strTip += Common.Resource.Resource.disconnect;
					bConnect = false;
				}
			}
		}


		/// <summary>
		/// Called from other threads; Invoke marshals synchronously to the UI thread so the modal
		/// dialog is created there.
		/// </summary>
		private void ShowAutoLineStepCheckWinDow(FixStatusPlus fix)
		{
			if (this.InvokeRequired)
			{
				AutoLineStepCheck d = new AutoLineStepCheck(ShowAutoLineStepCheckWinDow);
				this.Invoke(d, new object[] { fix });
			}
			else
				ShowAutoLineStepCheckWinDows(fix);
		}

		/// <summary>
		/// The flag is cleared first, so closing or cancelling the dialog leaves the step
		/// unconfirmed; only OK sets it to true.
		/// </summary>
		void ShowAutoLineStepCheckWinDows(FixStatusPlus fix)
		{
			fix.bCheckStep = false;
			BTS.MiniCell352.Config.AutoLineStepCheck dlg = new BTS.MiniCell352.Config.AutoLineStepCheck();
			dlg.fix = fix;
			dlg.configPlus = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus;
			if (dlg.ShowDialog() == DialogResult.OK)
				fix.bCheckStep = true;
		}
	}
}
