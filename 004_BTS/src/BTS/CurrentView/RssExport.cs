/*
 * Builds an Excel workbook of Rss and weighted Rss values per channel and cycle from recorded test
 * data, plus two chart sheets whose cells read those values back by formula. The form collects a
 * chemistry file, a temperature from it, DOD points, cycle numbers and an output path, stores them
 * in RssConfig and starts a background thread. That thread opens each task's data file, together
 * with linked channel files, builds cycle statistics, creates four empty sheets and saves; rows
 * are streamed in by the OnWriteSheet callback while each sheet is written, reading the files and
 * cycle lists filled just before. Progress reaches the UI through BeginInvoke, completion through
 * Invoke, and the files are closed once saving ends. Dispose only hides the form until
 * AllowDispose is set, so one instance and its settings can be reused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Common;
using static Common.Unit;
using BTSDALib.Export;
using BTSDALib.Command;
using DBC.Net;
using Common.Ndc;
using static Common.Nda.Curve;
using BTS.CurrentView.QuavilorReport;

namespace BTS.CurrentView {
	public class RssExport: Form {
		/// <summary>
		/// Signatures used to move completion and progress from the export thread onto the UI
		/// thread with Invoke and BeginInvoke.
		/// </summary>
		private delegate void DelegateFinishExport(object obj);
		private delegate void DelegateUpdateProgress(int nProgress);
		/// <summary>
		/// Progress callback for loading one of several files: it maps a position within file
		/// _fileIndex of _fileCount into a share of _totalProgress and forwards it to the form.
		/// </summary>
		private class LoadDataProgress: NdcFile.LoadDataProgress {
			private RssExport _parent;
			private int _fileIndex;
			private int _fileCount;
			private int _totalProgress;
			private int _progress;

			public LoadDataProgress(RssExport parent, int nFileIndex, int nFileCount, int nTotalProgress) {
				_parent = parent;
				_fileIndex = nFileIndex;
				_fileCount = nFileCount;
				_totalProgress = nTotalProgress;
			}

			/// <summary>
			/// Scales the position to a percent, squeezes it into this file's slice, then into the
			/// total share, and forwards only when the integer value changes. Example: dPos 50 of
			/// 100, file 1 of 4, total 80 gives 50, then 12.5 + 25 = 37.5, then 30. The file offset
			/// uses integer division, so with 3 files, file 1 starts at 33 rather than 33.3.
			/// </summary>
			public void UpdateProgress(double dPos, double dTotal) {
				double lPro = dPos * 100 / dTotal;
				lPro = lPro / _fileCount + _fileIndex * 100 / _fileCount;
				lPro = lPro * _totalProgress / 100;
				if ((int)lPro == _progress) return;
				_progress = (int)lPro;
				_parent.UpdateProgress(_progress);
			}
		}

		/// <summary>
		/// When true, test IDs come from the task or the channel's current test, closing asks first
		/// during an export and lets the form be disposed, and a finished export closes the form.
		/// When false, test IDs are looked up by test name and a finished export only hides the
		/// form.
		/// </summary>
		private bool _isShowDialog = false;
		/// <summary>
		/// 是否直接弹出窗口
		/// </summary>
		public bool IsShowDialog {
			get { return _isShowDialog; }
			set { _isShowDialog = value; }
		}
		/// <summary>
		/// Read by Dispose: while false, disposing only hides the form. Set to true by closing in
		/// dialog mode or by the owner.
		/// </summary>
		private bool _allowDispose = false;
		/// <summary>
		/// 允许销毁
		/// </summary>
		public bool AllowDispose {
			get { return _allowDispose; }
			set { _allowDispose = value; }
		}
		/// <summary>
		/// Set on the UI thread when an export starts and cleared by the worker thread when it
		/// ends; while set, SetTask changes nothing and closing in dialog mode asks first.
		/// </summary>
		private bool _isExporting;
		public bool IsExporting { get { return _isExporting; } }

		//导出SSReport的必要信息配置文件
		private SSReportWndConfig _sysConfig = new SSReportWndConfig();
		/// <summary>
		/// Supplies the cycle mode and the charge, discharge and rest step filters that ExportExcel
		/// uses to build cycle statistics.
		/// </summary>
		public SSReportWndConfig SysConfig {
			get { return _sysConfig; }
			set { _sysConfig = value; }
		}
		/// <summary>
		/// Server address handed to every MySql lookup for barcodes, test IDs, data file paths and
		/// linked channels.
		/// </summary>
		private string _svrIP = "127.0.0.1";
		public string SvrIP {
			get { return _svrIP; }
			set { _svrIP = value; }
		}
		/// <summary>
		/// Chemistry table loaded from the chosen Excel file; its DicValue keys are the
		/// temperatures offered in the combo box, and it converts between OCV and DOD at a given
		/// temperature.
		/// </summary>
		private DodSource _dodSource = new DodSource();
		/// <summary>
		/// Cycle range stored by SetTask alongside the task list.
		/// </summary>
		private int _cycleFrom;
		private int _cycleTo;
		/// <summary>
		/// Tasks to export; each becomes one data row on every sheet, in this order.
		/// </summary>
		private List<LgExport.TaskParam> _listTask = new List<LgExport.TaskParam>();
		private BtsExcel _btsExcel = new BtsExcel();
		/// <summary>
		/// Sheet keys passed to CreateSheet and returned in EventWriteSheet.SheetIndex, so
		/// SheetData_OnWriteSheet knows which sheet is being written.
		/// </summary>
		const int SHEET_RSS = 1;
		const int SHEET_WRSS = 2;
		const int SHEET_CURVE_V = 3;
		const int SHEET_CURVE_T = 4;
		/// <summary>
		/// Counts the RSS and WRSS sheets already written, so each of them reports progress in its
		/// own half of the bar.
		/// </summary>
		int _currSheetIndex;
		/// <summary>
		/// Last progress value shown; written by OnUpdateProgress and compared by
		/// UpdateExportProgress to skip repeats.
		/// </summary>
		private int _progress;
		/// <summary>
		/// Persisted settings: chemistry path, temperature, per-temperature DOD lists, export
		/// folder and cycle list. Loaded in the constructor, saved on close.
		/// </summary>
		private RssConfig _rssConfig = new RssConfig();
		/// <summary>
		/// Open data files and their cycle statistics, both keyed by task Chl. ExportExcel fills
		/// them before the workbook is saved, the sheet writers read them, and they are emptied
		/// again after saving.
		/// </summary>
		private Dictionary<string, NdcFile> _dicNdcFile = new Dictionary<string, NdcFile>();
		private Dictionary<string, List<CycleParam>> _dicCycles = new Dictionary<string, List<CycleParam>>();

		/// <summary>
		/// Loads saved settings once the controls exist; RssExport_Load then puts them into the
		/// controls.
		/// </summary>
		public RssExport() {
			InitializeComponent();
			this.Icon = ProgramImage.Icon;
			RefreshLanguage();
			_rssConfig.Load();
		}

		/// <summary>
		/// Replaces designer texts with resource strings; controls not listed here keep their
		/// designer text.
		/// </summary>
		public void RefreshLanguage() {
			lblTemp.Text = Common.Resource.Resource.configTemp;
			txtDod.HintText = Common.Resource.Resource.doubleClickSetDod;
			lblCycle.Text = Common.Resource.Resource.Cycle;
			txtCycle.HintText = Common.Resource.Resource.doubleClickSetCycle;
			lblDir.Text = Common.Resource.Resource.exportPath;
			lblFileName.Text = Common.Resource.Resource.fileName;
			btnExport.Text = Common.Resource.Resource.export;
		}

		/// <summary>
		/// Unless AllowDispose is set, a dispose request only hides the form and returns, so the
		/// instance and its components stay alive for the next export.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (!_allowDispose) {
				Hide();
				return;
			}
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// In dialog mode, closing while an export runs asks first, and a declined answer cancels
		/// the close; otherwise the form is marked disposable. Settings are saved on every close
		/// that is not cancelled, in either mode.
		/// </summary>
		private void RssExport_FormClosing(object sender, FormClosingEventArgs e) {
			try {
				if (IsShowDialog) {
					if (_isExporting) {
						if (MessageBox.Show(Common.Resource.Resource.makeSureExit, Common.Resource.Resource.ask,
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
							e.Cancel = true;
							return;
						}
					}
					// Lets the Dispose that follows the close really release the form instead of
					// hiding it.
					_allowDispose = true;
				}
				_rssConfig.Save();
			}
			catch (Exception lEx) {
				LogFile.LogErr(string.Format("RssExport_FormClosing {0}", lEx.ToString()));
			}
		}

		/// <summary>
		/// Restores cycles and folder, then reloads the saved chemistry file; only if it loads are
		/// the path and the temperature list restored. The saved temperature is applied only if its
		/// number is still a key of the loaded table, otherwise the first entry chosen by
		/// InitTempList stays selected.
		/// </summary>
		private void RssExport_Load(object sender, EventArgs e) {
			try {
				txtCycle.Text = CycleDisplay(_rssConfig.ListRssCycle);
				txtExportDir.Text = _rssConfig.RssExportDir;
				if (_dodSource.LoadDocSource(_rssConfig.RssChemIDPath)) {
					txtChemIDFilePath.Text = _rssConfig.RssChemIDPath;
					InitTempList();
					int lTemp = 0;
					if (ValueValidate.GetNumber(_rssConfig.RssChemTemp, out lTemp)) {
						if (_dodSource.DicValue.ContainsKey(lTemp)) {
							comboBoxChemTemp.Text = _rssConfig.RssChemTemp;
						}
					}
				}
			}
			catch (Exception lEx) {
				LogFile.LogErr(string.Format("RssExport_Load {0}", lEx.ToString()));
			}
		}

		/// <summary>
		/// Fills the combo with each table temperature written as the key followed by ℃. Selecting
		/// index 0 raises SelectedIndexChanged, which loads that temperature's saved DOD list into
		/// txtDod.
		/// </summary>
		private void InitTempList() {
			comboBoxChemTemp.Items.Clear();
			foreach (var lPair in _dodSource.DicValue) {
				comboBoxChemTemp.Items.Add(string.Format("{0}℃", lPair.Key));
			}
			if (comboBoxChemTemp.Items.Count > 0) {
				comboBoxChemTemp.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Locks or unlocks every input during an export. txtDod.ReadOnly also serves as the signal
		/// that both double-click editors check before opening.
		/// </summary>
		private void SetEnable(bool bEnable) {
			btnChemID.Enabled = bEnable;
			btnExportDir.Enabled = bEnable;
			btnExport.Enabled = bEnable;
			comboBoxChemTemp.Enabled = bEnable;
			txtDod.ReadOnly = !bEnable;
			txtExportDir.ReadOnly = !bEnable;
			txtFileName.ReadOnly = !bEnable;
			txtCycle.ReadOnly = !bEnable;
		}

		/// <summary>
		/// Stores the tasks and cycle range for the next export. An empty list is ignored and
		/// nothing changes while an export runs; the list is kept by reference.
		/// </summary>
		public void SetTask(List<LgExport.TaskParam> listTask, int nFrom, int nTo) {
			if (listTask.Count <= 0) return;
			if (_isExporting) return;
			_cycleFrom = nFrom;
			_cycleTo = nTo;
			_listTask = listTask;
		}

		/// <summary>
		/// Asks for the chemistry Excel file, remembers its folder in BTS.ini for next time and
		/// loads it. On a load failure the error code is shown and the previous path and
		/// temperature list stay as they were.
		/// </summary>
		private void btnChemID_Click(object sender, EventArgs e) {
			try {
				OpenFileDialog lDialog = new OpenFileDialog();
				lDialog.Filter = "*.xls,*.xlsx|*xls;*xlsx";
				string lPath = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "RssReport", "", 1024);
				if (!string.IsNullOrWhiteSpace(lPath) && System.IO.Directory.Exists(lPath)) {
					lDialog.InitialDirectory = lPath;
				}
				if (lDialog.ShowDialog() != DialogResult.OK) return;
				// The folder is stored before loading, so it is remembered even when the file then
				// fails to load.
				IniFile.WriteDocuments("BTS.ini", "DefaultDir", "RssReport", System.IO.Path.GetDirectoryName(lDialog.FileName));
				if (!_dodSource.LoadDocSource(lDialog.FileName)) {
					MessageBox.Show(string.Format(Common.Resource.Resource1.LoadFail, _dodSource.ErrCode));
					return;
				}
				txtChemIDFilePath.Text = lDialog.FileName;
				InitTempList();
			}
			catch (Exception lEx) {
				LogFile.LogErr(string.Format("btnChemID_Click {0}", lEx.ToString()));
			}
		}

		/// <summary>
		/// Opens the folder dialog at the current export folder and takes the choice only on OK.
		/// </summary>
		private void btnExportDir_Click(object sender, EventArgs e) {
			try {
				FolderBrowserDialog lDialog = new FolderBrowserDialog();
				lDialog.SelectedPath = txtExportDir.Text;
				if (lDialog.ShowDialog() != DialogResult.OK) return;
				txtExportDir.Text = lDialog.SelectedPath;
			}
			catch (Exception lEx) {
				LogFile.LogErr(string.Format("btnExportDir_Click {0}", lEx.ToString()));
			}
		}

		/// <summary>
		/// Checks inputs in order and stops at the first problem with a message; only when every
		/// check passes are settings stored and the export thread started.
		/// </summary>
		private void btnExport_Click(object sender, EventArgs e) {
			try {
				if (string.IsNullOrWhiteSpace(txtChemIDFilePath.Text)) {
					MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblChemID.Text));
					return;
				}
				if (string.IsNullOrWhiteSpace(comboBoxChemTemp.Text)) {
					MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.temp));
					return;
				}
				if (string.IsNullOrWhiteSpace(txtDod.Text)) {
					MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.temp));
					return;
				}
				// The DOD text is parsed back into numbers; a text that yields no value stops the
				// export.
				var lListDod = SplitDod(txtDod.Text);
				if (lListDod.Count <= 0) {
					MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.temp));
					return;
				}
				// Cycles come from the text field, so an empty or unparsable field stops the
				// export here.
				var lListCycle = SplitCycle(txtCycle.Text);
				if (lListCycle.Count <= 0) {
					MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.Cycle));
					return;
				}
				if (string.IsNullOrWhiteSpace(txtExportDir.Text)) {
					MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblDir.Text));
					return;
				}
				if (string.IsNullOrWhiteSpace(txtFileName.Text)) {
					MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblFileName.Text));
					return;
				}
				// The combo shows the temperature with a ℃ suffix; this check relies on GetNumber
				// reading the number out of that text so that it matches a key of the table.
				int lChemTemp = 0;
				ValueValidate.GetNumber(comboBoxChemTemp.Text, out lChemTemp);
				if (!_dodSource.DicValue.ContainsKey(lChemTemp)) {
					MessageBox.Show(Common.Resource.Resource.tempNotInChem);
					return;
				}
				// Create makes the folder and any missing parents before the existence check.
				System.IO.DirectoryInfo lDir = new System.IO.DirectoryInfo(txtExportDir.Text);
				lDir.Create();
				if (!lDir.Exists) {
					MessageBox.Show(Common.Resource.Resource.dirNotExist);
					return;
				}
				// Forms the output path; the file must not be open elsewhere, and an existing file
				// is overwritten only after the user agrees.
				string lFilePath = lDir.FullName + "\\" + txtFileName.Text;
				if (System.IO.Path.GetExtension(lFilePath).ToUpper() != "XLSX") {
					lFilePath += ".xlsx";
				}
				if (ValueValidate.IsFileUsed(lFilePath)) {
					MessageBox.Show(Common.Resource.Resource.fileIsUsed);
					return;
				}
				if (System.IO.File.Exists(lFilePath)) {
					if (MessageBox.Show(Common.Resource.Resource.fileExist, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
						return;
					}
				}
				// Settings are stored now, before the thread starts, because the sheet writers
				// read temperature, DOD list and cycles from _rssConfig rather than from the
				// controls.
				_rssConfig.RssChemIDPath = txtChemIDFilePath.Text;
				_rssConfig.RssChemTemp = comboBoxChemTemp.Text;
				_rssConfig.DicRssDodTmp[comboBoxChemTemp.Text] = lListDod;
				_rssConfig.RssExportDir = txtExportDir.Text;
				_rssConfig.ListRssCycle = lListCycle;

				// Input is locked and the ring shown before the thread runs, so the export cannot
				// be started twice. As a background thread it does not keep the process running
				// when the application exits.
				SetEnable(false);
				UpdateProgress(0);
				circularProgress1.Visible = true;
				_isExporting = true;
				Thread lThread = new Thread(RunExportThread);
				lThread.IsBackground = true;
				lThread.Start(lFilePath);
			}
			catch (Exception lEx) {
				LogFile.LogErr(string.Format("btnExport_Click {0}", lEx.ToString()));
			}
		}

		/// <summary>
		/// Runs on the worker thread. The finally block clears the busy flag and restores the UI
		/// whether the export succeeded or threw; errors are only logged.
		/// </summary>
		private void RunExportThread(object objFilePath) {
			try {
				string lFilePath = (string)objFilePath;
				using (FuncTime lTime = new FuncTime(string.Format("导出文件{0}", lFilePath), 10, true)) {
					ExportExcel(lFilePath);
				}
			}
			catch (Exception lEx) {
				LogFile.LogErr(lEx.ToString());
			}
			finally {
				_isExporting = false;
				OnFinishExport();
			}
		}

		/// <summary>
		/// Called from the worker thread; Invoke waits until FinishExport has run on the UI thread.
		/// Skipped when the form is disposed or has no handle, since Invoke needs a live handle.
		/// </summary>
		private void OnFinishExport() {
			try {
				if (!IsDisposed && IsHandleCreated) {
					DelegateFinishExport lFunc = new DelegateFinishExport(FinishExport);
					Invoke(lFunc, new object());
				}
			}
			catch (Exception lEx) {
				LogFile.LogErr(lEx.ToString());
			}
		}

		/// <summary>
		/// Shows 100%, hides the ring, clears the file name so the next export needs a new one, and
		/// unlocks input; then hides or closes depending on IsShowDialog.
		/// </summary>
		private void FinishExport(object obj) {
			UpdateProgress(100);
			circularProgress1.Visible = false;
			txtFileName.Text = "";
			SetEnable(true);
			if (!IsShowDialog) {
				Hide();
				return;
			}
			Close();
		}

		/// <summary>
		/// Opens the cycle editor with the current parsed list and writes its result back as
		/// comma-separated text; ignored while inputs are locked.
		/// </summary>
		private void txtCycle_MouseDoubleClick(object sender, MouseEventArgs e) {
			try {
				if (txtDod.ReadOnly) return;
				RssCycle lForm = new RssCycle();
				lForm.ListCycle = SplitCycle(txtCycle.Text);
				if (lForm.ShowDialog() != DialogResult.OK) {
					return;
				}
				txtCycle.Text = CycleDisplay(lForm.ListCycle);
			}
			catch (Exception lEx) {
				LogFile.LogErr(string.Format("txtCycle_MouseDoubleClick {0}", lEx.ToString()));
			}
		}

		/// <summary>
		/// Parses comma-separated cycle numbers: blank or unparsable pieces are skipped and repeats
		/// dropped, keeping first-seen order. Example: "1,100,,100,x" gives [1, 100].
		/// </summary>
		private List<uint> SplitCycle(string str) {
			List<uint> lListCycle = new List<uint>();
			foreach (string sDod in str.Split(',')) {
				if (string.IsNullOrWhiteSpace(sDod)) continue;
				uint lDod = 0;
				if (ValueValidate.GetNumber(sDod, ref lDod)) {
					if (!lListCycle.Contains(lDod)) {
						lListCycle.Add(lDod);
					}
				}
			}
			return lListCycle;
		}
		/// <summary>
		/// Joins cycles with commas, so [1, 100] becomes "1,100", the format SplitCycle reads back.
		/// </summary>
		private string CycleDisplay(List<uint> listTemp) {
			if (listTemp.Count == 0) return string.Empty;
			string str = string.Empty;
			foreach (uint lTemp in listTemp) {
				str += string.Format("{0},", lTemp);
			}
			return str.TrimEnd(',');
		}

		/// <summary>
		/// Opens the DOD editor and on OK replaces the display text. Whatever the dialog result, a
		/// non-empty parsed list is then stored under the current temperature text, so each
		/// temperature keeps its own DOD list.
		/// </summary>
		private void txtTemp_MouseDoubleClick(object sender, MouseEventArgs e) {
			try {
				if (txtDod.ReadOnly) return;
				RssDod lForm = new RssDod();
				lForm.ListDod = SplitDod(txtDod.Text);
				if (lForm.ShowDialog() == DialogResult.OK) {
					txtDod.Text = DodDisplay(lForm.ListDod);
				}
				if (!string.IsNullOrWhiteSpace(txtDod.Text)) {
					var lListDod = SplitDod(txtDod.Text);
					if (lListDod.Count > 0) {
						_rssConfig.DicRssDodTmp[comboBoxChemTemp.Text] = lListDod;
					}
				}
			}
			catch (Exception lEx) {
				LogFile.LogErr(string.Format("txtTemp_MouseDoubleClick {0}", lEx.ToString()));
			}
		}
		/// <summary>
		/// Parses DOD values the same way as SplitCycle, as doubles. It also receives text written
		/// by DodDisplay, so that text parses back only if GetNumber accepts the "DOD%:" prefix and
		/// the "%" suffix.
		/// </summary>
		private List<double> SplitDod(string str) {
			List<double> lListDod = new List<double>();
			foreach (string sDod in str.Split(',')) {
				if (string.IsNullOrWhiteSpace(sDod)) continue;
				double lDod = 0;
				if (ValueValidate.GetNumber(sDod, ref lDod)) {
					if (!lListDod.Contains(lDod)) {
						lListDod.Add(lDod);
					}
				}
			}
			return lListDod;
		}
		/// <summary>
		/// Formats DOD values for display, so [20, 50] becomes "DOD%:20%,50%".
		/// </summary>
		private string DodDisplay(List<double> listTemp) {
			if (listTemp.Count == 0) return string.Empty;
			string str = "DOD%:";
			foreach (double lTemp in listTemp) {
				str += string.Format("{0}%,", lTemp);
			}
			return str.TrimEnd(',');
		}

		/// <summary>
		/// Shows the DOD list stored for the newly chosen temperature text, or clears the field
		/// when none is stored.
		/// </summary>
		private void comboBoxChemTemp_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				if (_rssConfig.DicRssDodTmp.ContainsKey(comboBoxChemTemp.Text)) {
					txtDod.Text = DodDisplay(_rssConfig.DicRssDodTmp[comboBoxChemTemp.Text]);
				}
				else {
					txtDod.Text = "";
				}
			}
			catch (Exception lEx) {
				LogFile.LogErr(string.Format("comboBoxChemTemp_SelectedIndexChanged {0}", lEx.ToString()));
			}
		}

		#region 导出excel
		/// <summary>
		/// Runs on the worker thread. Files and cycle lists must be ready before SaveExcel, because
		/// the sheets are created empty and their rows are produced only by SheetData_OnWriteSheet
		/// while the workbook is written.
		/// </summary>
		private void ExportExcel(string strPath) {
			try {
				_dicNdcFile = OpenAllNdcFile();
				using (FuncTime lTime = new FuncTime("加载循环层数据", 10, false)) {
					// Cycle statistics are built once per open file with the step filters from
					// SysConfig; the sheet writers index each list by cycle number minus one.
					_dicCycles.Clear();
					foreach (var lPair in _dicNdcFile) {
						NdcFile.CycleStatisticsCnd lCnd = new NdcFile.CycleStatisticsCnd();
						lCnd.CycleMode.CycleMode = _sysConfig.LGCycleMode;
						lCnd.CCStep = _sysConfig.LGCCModeChecked;
						lCnd.DCStep = _sysConfig.LGDCModeChecked;
						lCnd.RestStep = _sysConfig.LGRestModeChecked;
						List<CycleParam> lListCycle = lPair.Value.CycleStatisticsEx(lCnd);
						_dicCycles[lPair.Key] = lListCycle;
					}
				}
				string lVer = string.Format("BTSClient {0}({1})(R3)", ProductVersion.ToString(), "2021.07.02");
				string lTableName = string.Format("RSS Report");
				var lWorkbook = _btsExcel.CreateWorkBook(lVer, lTableName, NPOI.SS.UserModel.HorizontalAlignment.Right);
				// Reset so the RSS sheet reports progress in the first half of the bar and WRSS in
				// the second.
				_currSheetIndex = 0;
				var lSheet = _btsExcel.CreateSheet(lWorkbook, "RSS", SHEET_RSS);
				_btsExcel.SetColWidth(lSheet, 0, 13);
				// Subscribing is what fills each sheet; a sheet created without this handler would
				// be saved with no rows.
				lSheet.GetCTWorksheet().sheetData.OnWriteSheet += SheetData_OnWriteSheet;
				var lSheetWRss = _btsExcel.CreateSheet(lWorkbook, "WRSS", SHEET_WRSS);
				_btsExcel.SetColWidth(lSheetWRss, 0, 13);
				lSheetWRss.GetCTWorksheet().sheetData.OnWriteSheet += SheetData_OnWriteSheet;
				// Curve sheets are named after the selected temperature text, which includes its ℃
				// suffix.
				var lSheetCurv = _btsExcel.CreateSheet(lWorkbook, string.Format("{0}-V-DOD%", _rssConfig.RssChemTemp), SHEET_CURVE_V);
				lSheetCurv.GetCTWorksheet().sheetData.OnWriteSheet += SheetData_OnWriteSheet;
				var lSheetCurvT = _btsExcel.CreateSheet(lWorkbook, string.Format("wRss-{0}-DOD%", _rssConfig.RssChemTemp), SHEET_CURVE_T);
				lSheetCurvT.GetCTWorksheet().sheetData.OnWriteSheet += SheetData_OnWriteSheet;

				_btsExcel.SaveExcel(lWorkbook, strPath);
				UpdateProgress(100);
			}
			catch (Exception lEx) {
				LogFile.LogErr(lEx.ToString());
				throw lEx;
			}
			finally {
				// Closes every opened file whether saving worked or not, and empties the
				// dictionary for the next run.
				foreach (var lPair in _dicNdcFile) {
					lPair.Value.CloseFile();
				}
				_dicNdcFile.Clear();
			}
		}

		/// <summary>
		/// Dispatches on the sheet key given to CreateSheet. Only RSS and WRSS advance
		/// _currSheetIndex, since only they report progress.
		/// </summary>
		void SheetData_OnWriteSheet(object sender, NPOI.OpenXmlFormats.Spreadsheet.CT_SheetData.EventWriteSheet e) {
			if (e.SheetIndex == SHEET_RSS) {
				ExportRss(e.stream);
				_currSheetIndex++;
				return;
			}
			if (e.SheetIndex == SHEET_WRSS) {
				ExportWRss(e.stream);
				_currSheetIndex++;
				return;
			}
			if (e.SheetIndex == SHEET_CURVE_V) {
				ExportCurveV(e);
				return;
			}
			if (e.SheetIndex == SHEET_CURVE_T) {
				ExportCurveT(e);
				return;
			}
		}

		/// <summary>
		/// 导出rss
		/// </summary>
		/// <param name="sw">工作表的流</param>
		private void ExportRss(System.IO.StreamWriter sw) {
			// Writes no rows when there are no tasks or no DOD list for the selected temperature.
			// Each cycle gets one column per DOD, starting at column 2: with cycles [1, 100] and
			// DODs [20, 50], columns 2 to 5 hold 1,1,100,100 in row 0 and 20,50,20,50 in row 1.
			// The curve sheets' formulas assume this layout.
			if (_listTask.Count <= 0) return;
			if (!_rssConfig.DicRssDodTmp.ContainsKey(_rssConfig.RssChemTemp)) {
				return;
			}
			List<double> lListRssDod = _rssConfig.DicRssDodTmp[_rssConfig.RssChemTemp];
			int lRowIndex = 0;
			{//第一行元素
				int lColIndex = 0;
				_btsExcel.AddRowHead(sw, lRowIndex, 0);
				// Row 0, column 0 shows the chemistry file name without its extension.
				var lCell = _btsExcel.GetCellValue(System.IO.Path.GetFileNameWithoutExtension(txtChemIDFilePath.Text));
				_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
				lCell = _btsExcel.GetCellValue("CYCLE");
				_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
				foreach (uint lCycle in _rssConfig.ListRssCycle) {
					for (int i = 0; i < lListRssDod.Count; i++) {
						lCell = _btsExcel.GetCellValue(lCycle);
						_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
					}
				}
				_btsExcel.AddRowTail(sw);
				lRowIndex++;
			}
			{//第二行DOD
				// Column 0 stays empty in the DOD row, so the label lines up under "CYCLE".
				int lColIndex = 1;
				_btsExcel.AddRowHead(sw, lRowIndex, 0);
				var lCell = _btsExcel.GetCellValue("DOD%");
				_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
				foreach (uint lCycle in _rssConfig.ListRssCycle) {
					for (int i = 0; i < lListRssDod.Count; i++) {
						lCell = _btsExcel.GetCellValue(lListRssDod[i]);
						_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
					}
				}
				_btsExcel.AddRowTail(sw);
				lRowIndex++;
			}
			{//导出数据
				// One row per task in task order, starting at row 2; the curve sheets rely on the
				// same order and row numbers.
				for (int lTaskIndex = 0; lTaskIndex < _listTask.Count; ++lTaskIndex) {
					LgExport.TaskParam lTask = _listTask[lTaskIndex];
					int lColIndex = 0;
					_btsExcel.AddRowHead(sw, lRowIndex, 0);
					string strBarcode = Common.MySql.GetBarcode(_svrIP, (byte)lTask.DeviceType, (int)lTask.DevID, (int)lTask.UnitID, lTask.ChlID, lTask.TestID);
					var lCell = _btsExcel.GetCellValue(strBarcode);
					_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
					lCell = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", lTask.UnitID, lTask.ChlID));
					_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
					ExportSingleChlRss(lTask, lListRssDod, sw, lRowIndex, ref lColIndex, lTaskIndex, _listTask.Count, null);
					_btsExcel.AddRowTail(sw);
					lRowIndex++;
				}
			}
		}
		/// <summary>
		/// 导出wrss
		/// </summary>
		/// <param name="sw">工作表的流</param>
		private void ExportWRss(System.IO.StreamWriter sw) {
			// Same layout as ExportRss, but with a fixed list of eight DOD points and a ninth
			// column per cycle holding the weighted value, so each cycle spans 9 columns from
			// column 2. It does not use the DOD list chosen for the temperature.
			if (_listTask.Count <= 0) return;
			int lRowIndex = 0;
			{//第一行元素
				// Fixed DOD points; each of the three blocks below keeps its own copy, so a change
				// must be made in all of them.
				List<double> lListWRssDod = new List<double> { 11.11111d, 22.22222d, 33.33333d, 44.44444d, 55.55556d, 66.66667d, 77.77778d, 80.95d };
				int lColIndex = 1;
				_btsExcel.AddRowHead(sw, lRowIndex, 0);
				var lCell = _btsExcel.GetCellValue("CYCLE");
				_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
				foreach (uint lCycle in _rssConfig.ListRssCycle) {
					for (int i = 0; i < lListWRssDod.Count; i++) {
						lCell = _btsExcel.GetCellValue(lCycle);
						_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
					}
					// Header cell for this cycle's extra wRss column.
					lCell = _btsExcel.GetCellValue(lCycle);
					_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
				}
				_btsExcel.AddRowTail(sw);
				lRowIndex++;
			}
			// Despite the name this holds the cycle list; it only sets how many times the DOD
			// block repeats.
			List<uint> lListDod = _rssConfig.ListRssCycle;
			{//第二行DOD
				List<double> lListWRssDod = new List<double> { 11.11111d, 22.22222d, 33.33333d, 44.44444d, 55.55556d, 66.66667d, 77.77778d, 80.95d };
				int lColIndex = 1;
				_btsExcel.AddRowHead(sw, lRowIndex, 0);
				var lCell = _btsExcel.GetCellValue("DOD%");
				_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
				foreach (uint lCycle in lListDod) {
					for (int i = 0; i < lListWRssDod.Count; i++) {
						lCell = _btsExcel.GetCellValue(lListWRssDod[i]);
						_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
					}
					lCell = _btsExcel.GetCellValue("wRss");
					// The wRss label uses the right-aligned string style instead of the style
					// GetCellValue chose.
					_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, _btsExcel.StyleStrRight);
				}
				_btsExcel.AddRowTail(sw);
				lRowIndex++;
			}
			{//导出数据
				List<double> lListWRssDod = new List<double> { 11.11111d, 22.22222d, 33.33333d, 44.44444d, 55.55556d, 66.66667d, 77.77778d, 80.95d };
				// One weight per DOD point in the same order; ExportSingleChlRss multiplies each
				// Rss by its weight and sums them into the wRss column.
				List<double> lListWRssRate = new List<double> { 0.2073019d, 0.137376d, 0.137376d, 0.137376d, 0.137376d, 0.137376d, 0.0872525d, 0.0185644d };
				for (int lTaskIndex = 0; lTaskIndex < _listTask.Count; ++lTaskIndex) {
					LgExport.TaskParam lTask = _listTask[lTaskIndex];
					int lColIndex = 0;
					_btsExcel.AddRowHead(sw, lRowIndex, 0);
					string strBarcode = Common.MySql.GetBarcode(_svrIP, (byte)lTask.DeviceType, (int)lTask.DevID, (int)lTask.UnitID, lTask.ChlID, lTask.TestID);
					var lCell = _btsExcel.GetCellValue(strBarcode);
					_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
					lCell = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", lTask.UnitID, lTask.ChlID));
					_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
					ExportSingleChlRss(lTask, lListWRssDod, sw, lRowIndex, ref lColIndex, lTaskIndex, _listTask.Count, lListWRssRate);
					_btsExcel.AddRowTail(sw);
					lRowIndex++;
				}
			}
		}

		/// <summary>
		/// Writes one task's cells for every selected cycle: one Rss per DOD and, when weights are
		/// given, their weighted sum. When a cycle cannot be computed the column index still
		/// advances by the same count, so later cycles stay under their headers.
		/// </summary>
		private void ExportSingleChlRss(LgExport.TaskParam task, List<double> listRssDod, System.IO.StreamWriter sw,
			int nRowIndex, ref int nColIndex, int nTaskIndex, int nTaskCount, List<double> listWRssRate = null) {
			// This task's share of the sheet's progress in percent: with 4 tasks, task 1 starts at
			// 25 and spans 25.
			int lExistCount = nTaskIndex * 100 / nTaskCount;
			int lCurCount = 100 / nTaskCount;
			for (int cIndex = 0; cIndex < _rssConfig.ListRssCycle.Count; cIndex++) {
				var cycle = _rssConfig.ListRssCycle[cIndex];
				// No open file for this channel, because its test ID was 0 or the open failed:
				// skip this cycle's columns.
				if (!_dicNdcFile.ContainsKey(task.Chl)) {
					nColIndex += listRssDod.Count;
					if (listWRssRate != null) nColIndex++;
					continue;
				}
				NdcFile lNdc = _dicNdcFile[task.Chl];
				List<CycleParam> lListCycle = _dicCycles[task.Chl];
				// Cycle numbers are 1-based indexes into the statistics; 0 or a number beyond the
				// cycle count leaves the cells empty.
				if (cycle > lListCycle.Count || cycle < 1) {
					nColIndex += listRssDod.Count;
					if (listWRssRate != null) nColIndex++;
					continue;
				}
				CycleParam lCycle = lListCycle[(int)cycle - 1];
				double dVoltBef, dVoltAft;
				double dDodBef = 0, dDodAft = 0;
				int nChemTemp = 0;
				ValueValidate.GetNumber(_rssConfig.RssChemTemp, out nChemTemp);
				// Rest end voltages before and after the discharge are turned into DOD with the
				// chemistry table; a failed lookup or a NaN marks every DOD of this cycle as NaN.
				bool bRet = GetVoltBefAft(task, cycle, out dVoltBef, out dVoltAft);
				if (bRet) {
					dDodBef = _dodSource.OcvToDod(nChemTemp, dVoltBef);
					dDodAft = _dodSource.OcvToDod(nChemTemp, dVoltAft);
					if (double.IsNaN(dDodBef) || double.IsNaN(dDodAft)) {
						bRet = false;
					}
				}

				List<double> lListVolt = new List<double>();
				List<double> lListCurr = new List<double>();
				List<double> lListCap = new List<double>();
				StepParam lPreStep = null;
				// Collects voltage, current and capacity of every record in the cycle's steps.
				// Each step's capacity is offset by the TotalDCap of the step just before it; the
				// first step gets no offset. Unreadable records are skipped, so the three lists
				// stay the same length.
				foreach (StepParam lStepParam in lCycle.ListStep) {
					double dAddCap = 0;
					if (lPreStep != null) {
						dAddCap = lPreStep.TotalDCap.ToDisplayValue(UnitIndex.AH);
					}
					// Sequence IDs are inclusive at both ends.
					for (uint nSeqID = lStepParam.StartSeqID; nSeqID <= lStepParam.EndSeqID; ++nSeqID) {
						lNdc.Seek(0, nSeqID, 0);
						if (!lNdc.IsOK()) continue;
						lListVolt.Add(lNdc.Volt(UnitIndex.V));
						lListCurr.Add(lNdc.Curr(UnitIndex.A));
						lListCap.Add(lNdc.DCap(UnitIndex.AH) + dAddCap);
					}
					lPreStep = lStepParam;
				}
				// Discharge capacity of the whole cycle in Ah, spread below over the DOD span
				// between the two rests.
				double lOcvChg = lCycle.DCap.ToDisplayValue(UnitIndex.AH);
				LogFile.LogHit(string.Format("Chl:{0} Cycle:{1} VoltBef:{2} VoltAft:{3} DODBef:{4}% DODAft:{5}% DCap:{6}",
					task.Chl, cycle, dVoltBef, dVoltAft, dDodBef * 100, dDodAft * 100, lOcvChg));
				List<double> lListRss = new List<double>();
				for (int dIndex = 0; dIndex < listRssDod.Count; dIndex++) {
					// Without rest voltages the cell is skipped and left blank, but NaN is
					// recorded so the weighted sum becomes NaN too.
					if (!bRet) {
						nColIndex++;
						lListRss.Add(double.NaN);
						continue;
					}
					// Capacity at which the target DOD is reached, assuming capacity grows
					// linearly with DOD between the two rests. Example: DCap 2 Ah, DOD before 0.1,
					// after 0.9, target 50% gives 2 / 0.8 * 0.4 = 1.0 Ah.
					double dCap = lOcvChg / (dDodAft - dDodBef) * (listRssDod[dIndex] / 100 - dDodBef);
					// Current and voltage at that capacity are read from the collected curve,
					// matched against capacity in ascending order.
					double dCurr = _dodSource.ForecastAfterMatchAsc(dCap, lListCap, lListCurr);
					double dVolt = _dodSource.ForecastAfterMatchAsc(dCap, lListCap, lListVolt);
					double dDodOcv = _dodSource.DodToOcv(nChemTemp, listRssDod[dIndex] / 100);
					// Rss in milliohms from the gap between OCV and loaded voltage divided by
					// current, sign flipped. Example: OCV 3.7 V, voltage 3.6 V, current -2 A gives
					// 0.1 / -2 * 1000 * -1 = 50.
					double dRss = (dDodOcv - dVolt) / dCurr * 1000 * -1;
					LogFile.LogHit(string.Format("ChemTemp:{0} DOD:{1}% Cap:{2} Volt:{3} Curr:{4} OCV:{5} Rss:{6}",
						nChemTemp, listRssDod[dIndex], dCap, dVolt, dCurr, dDodOcv, dRss));
					// The unrounded value is kept for the weighted sum; only the written cell is
					// rounded to one decimal.
					lListRss.Add(dRss);
					if (!double.IsNaN(dRss)) {
						dRss = _btsExcel.SetPointCount(dRss, 1);
					}
					var lCell = _btsExcel.GetCellValue(dRss);
					// Numbers get Style1; NaN keeps the style GetCellValue chose.
					if (!double.IsNaN(dRss)) {
						_btsExcel.AddCell(sw, nRowIndex, nColIndex++, lCell.v, lCell.t, _btsExcel.Style1);
					}
					else {
						_btsExcel.AddCell(sw, nRowIndex, nColIndex++, lCell.v, lCell.t, lCell.s);
					}
				}

				// Weighted wRss is the sum of each Rss times its weight, and NaN if the counts
				// differ or any Rss is NaN. Example with two points: Rss 50 and 40 with weights
				// 0.5 and 0.5 give 45.
				if (listWRssRate != null) {
					double lValue = 0;
					//计算制定DOD的rss
					if (listWRssRate.Count != lListRss.Count) {
						LogFile.LogErr(string.Format("listWRssRate.Count({0}) != listRss.Count({1})", listWRssRate.Count, lListRss.Count));
						lValue = double.NaN;
					}
					else {
						for (int ix = 0; ix < lListRss.Count; ++ix) {
							if (double.IsNaN(lListRss[ix])) {
								lValue = double.NaN;
								break;
							}
							lValue += (lListRss[ix] * listWRssRate[ix]);
						}
					}
					var lCell = _btsExcel.GetCellValue(lValue);
					if (!double.IsNaN(lValue)) {
						_btsExcel.AddCell(sw, nRowIndex, nColIndex++, lCell.v, lCell.t, _btsExcel.Style1);
					}
					else {
						_btsExcel.AddCell(sw, nRowIndex, nColIndex++, lCell.v, lCell.t, lCell.s);
					}
				}
				// Progress after this cycle within the task's share, then mapped into this sheet's
				// half. Example: 4 tasks, task 1, 2 cycles, cycle index 1 gives 25 + 25 + 12 = 62;
				// on the RSS sheet 0 + 62 * 50 / 100 = 31, on WRSS 50 + 31 = 81.
				int lCurProgress = lExistCount + lCurCount + cIndex * lCurCount / _rssConfig.ListRssCycle.Count;
				UpdateProgress(_currSheetIndex * 50, 50, lCurProgress);
			}
		}

		/// <summary>
		/// Finds the step before the cycle's first discharge step and the step after its last one,
		/// and returns their end voltages in volts. Example: steps Rest, DC, Rest, DC, Rest give
		/// indexes 0 and 4. Returns false with both voltages 0 when there is no discharge step, the
		/// last discharge is not followed by a rest, or any lookup throws.
		/// </summary>
		private bool GetVoltBefAft(LgExport.TaskParam task, uint nCycleID, out double dVoltBef, out double dVoltAft) {
			dVoltBef = 0;
			dVoltAft = 0;
			try {
				List<CycleParam> lListCycle = _dicCycles[task.Chl];
				if (nCycleID > lListCycle.Count) return false;
				CycleParam lCycle = lListCycle[(int)nCycleID - 1];
				StepParam lRestBef = null;
				StepParam lRestAft = null;
				int lLastDisChg = -1;
				for (int i = 0; i < lCycle.ListStep.Count; i++) {
					if (!StepType.IsDisCharge(lCycle.ListStep[i].StepTypee)) continue;
					// Only the first discharge step must follow a rest. Otherwise the whole cycle
					// is rejected.
					if (lRestBef == null && (i <= 0 || lCycle.ListStep[i - 1].StepTypee != StepType.type.Rest)) {
						LogFile.LogErr(string.Format("{0}循环{1}首个放电工步前不是搁置工步", task.Chl, nCycleID));
						return false;
					}
					if (lRestBef == null) {
						lRestBef = lCycle.ListStep[i - 1];
					}
					lLastDisChg = i;
				}
				// Also rejects a cycle that ends on a discharge step, since no step follows it.
				if (lLastDisChg < 0 || lLastDisChg >= lCycle.ListStep.Count - 1 || lCycle.ListStep[lLastDisChg + 1].StepTypee != StepType.type.Rest) {
					LogFile.LogErr(string.Format("{0}循环{1}最后一个放电工步后不是搁置工步", task.Chl, nCycleID));
					return false;
				}
				lRestAft = lCycle.ListStep[lLastDisChg + 1];
				dVoltBef = lRestBef.EndVolt.ToDisplayValue(UnitIndex.V);
				dVoltAft = lRestAft.EndVolt.ToDisplayValue(UnitIndex.V);
				return true;
			}
			catch (Exception lEx) {
				LogFile.LogErr(string.Format("GetRss {0}", lEx.ToString()));
				return false;
			}
		}

		/// <summary>
		/// 导出Cycle - V [DOD%] 的曲线
		/// </summary>
		private void ExportCurveV(NPOI.OpenXmlFormats.Spreadsheet.CT_SheetData.EventWriteSheet e) {
			// Writes chart data for Rss against cycle: per task, one series per DOD, each cell a
			// formula reading the RSS sheet. Data starts at column 31, to the right of the chart
			// placed over columns 0 to 13 and rows 0 to 30.
			if (_listTask.Count <= 0) return;
			if (!_rssConfig.DicRssDodTmp.ContainsKey(_rssConfig.RssChemTemp)) {
				return;
			}
			List<double> lListRssDod = _rssConfig.DicRssDodTmp[_rssConfig.RssChemTemp];
			var sw = e.stream;
			int lRowIndex = 0;
			{//第一行
				int lColIndex = 32;
				_btsExcel.AddRowHead(sw, lRowIndex, 0);
				var lCell = _btsExcel.GetCellValue("CYCLE");
				_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
				// DOD is the outer loop here, so each DOD gets a block of consecutive cycle
				// columns, the transpose of the RSS sheet's layout.
				for (int i = 0; i < lListRssDod.Count; i++) {
					foreach (uint lCycle in _rssConfig.ListRssCycle) {
						lCell = _btsExcel.GetCellValue(lCycle);
						_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
					}
				}
				_btsExcel.AddRowTail(sw);
				lRowIndex++;
			}
			{//第二行
				int lColIndex = 32;
				_btsExcel.AddRowHead(sw, lRowIndex, 0);
				var lCell = _btsExcel.GetCellValue("DOD%");
				_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
				for (int i = 0; i < lListRssDod.Count; i++) {
					foreach (uint lCycle in _rssConfig.ListRssCycle) {
						lCell = _btsExcel.GetCellValue(lListRssDod[i]);
						_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
					}
				}
				_btsExcel.AddRowTail(sw);
				lRowIndex++;
			}
			List<Tuple<string, Point, Point>> lListCurveParam = new List<Tuple<string, Point, Point>>();
			foreach (LgExport.TaskParam lTask in _listTask) {
				// Data rows start one column left of the headers: barcode at 31, channel name at
				// 32, formulas from 33 under the header values.
				int lColIndex = 31;
				_btsExcel.AddRowHead(sw, lRowIndex, 0);
				string strBarcode = Common.MySql.GetBarcode(_svrIP, (byte)lTask.DeviceType, (int)lTask.DevID, (int)lTask.UnitID, lTask.ChlID, lTask.TestID);
				var lCell = _btsExcel.GetCellValue(strBarcode);
				_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
				string strChlName = string.Format("CH{0}-{1}", lTask.UnitID, lTask.ChlID);
				lCell = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", lTask.UnitID, lTask.ChlID));
				_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);

				int lRssColStart = 2;//RSS表中的第一列Cycle列
				for (int i = 0; i < lListRssDod.Count; i++) {
					// Series are named by barcode, or by channel name when the barcode is empty,
					// followed by the DOD.
					var lSerieName = strBarcode;
					if(string.IsNullOrWhiteSpace(lSerieName)) {
						lSerieName = strChlName;
					}
					// Records the series name and two points built from this series' first formula
					// column, with row 0 and the current row.
					Tuple<string, Point, Point> lCurveParam = new Tuple<string, Point, Point>(
						string.Format("{0}_{1}%", lSerieName, lListRssDod[i]),
						new Point(lColIndex, 0), new Point(lColIndex, lRowIndex));
					lListCurveParam.Add(lCurveParam);
					for (int j = 0; j < _rssConfig.ListRssCycle.Count; j++) {
						//Rss表中该Cycle的列
						int lRssCol = lRssColStart + j * lListRssDod.Count + i;
						// Cell for cycle j and DOD i in the RSS layout, on the same row because
						// both sheets have two header rows and the same task order; Excel rows are
						// 1-based, hence the +1. Example: 2 DODs, j 1, i 1 gives column 2 + 2 + 1
						// = 5.
						string lFormula = "=RSS!" + BtsExcel.ExcelColToName(lRssCol) + (lRowIndex+1).ToString();
						lCell = _btsExcel.GetCellValue("");
						lCell.f = new NPOI.OpenXmlFormats.Spreadsheet.CT_CellFormula();
						lCell.f.Value = lFormula;
						_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s, lCell.f);
					}
				}
				_btsExcel.AddRowTail(sw);
				lRowIndex++;
			}

			// The chart covers columns 0 to 13 and rows 0 to 30, with one point per selected
			// cycle.
			BtsExcel.ChartParam lChartParam = new BtsExcel.ChartParam();
			lChartParam.sheet = e.Sheet;
			lChartParam.col1 = 0; lChartParam.row1 = 0; lChartParam.col2 = 13; lChartParam.row2 = 30;
			lChartParam.Title = string.Format("{0}Rss", _rssConfig.RssChemTemp);
			lChartParam.XAxisName = "Cycle Number";
			lChartParam.YAxisName = "mΩ";
			lChartParam.listLines = lListCurveParam;
			lChartParam.DataCount = _rssConfig.ListRssCycle.Count;
			_btsExcel.CreateChart(lChartParam);
		}

		/// <summary>
		/// Like ExportCurveV but grouped by cycle: per cycle the wRss column from the WRSS sheet,
		/// then one Rss column per DOD from the RSS sheet, giving one series per cycle.
		/// </summary>
		private void ExportCurveT(NPOI.OpenXmlFormats.Spreadsheet.CT_SheetData.EventWriteSheet e) {
			if (_listTask.Count <= 0) return;
			if (!_rssConfig.DicRssDodTmp.ContainsKey(_rssConfig.RssChemTemp)) {
				return;
			}
			List<double> lListRssDod = _rssConfig.DicRssDodTmp[_rssConfig.RssChemTemp];
			var sw = e.stream;
			int lRowIndex = 0;
			{//第一行
				int lColIndex = 32;
				_btsExcel.AddRowHead(sw, lRowIndex, 0);
				var lCell = _btsExcel.GetCellValue("CYCLE");
				_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
				foreach (uint lCycle in _rssConfig.ListRssCycle) {
					lCell = _btsExcel.GetCellValue("wRss");
					_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
					for (int i = 0; i < lListRssDod.Count; i++) {
						lCell = _btsExcel.GetCellValue(lCycle);
						_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
					}
				}
				_btsExcel.AddRowTail(sw);
				lRowIndex++;
			}
			{//第二行
				int lColIndex = 32;
				_btsExcel.AddRowHead(sw, lRowIndex, 0);
				var lCell = _btsExcel.GetCellValue("DOD%");
				_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
				foreach (uint lCycle in _rssConfig.ListRssCycle) {
					lCell = _btsExcel.GetCellValue("wRss");
					_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
					for (int i = 0; i < lListRssDod.Count; i++) {
						lCell = _btsExcel.GetCellValue(string.Format("{0}% DOD \n(mΩ)", lListRssDod[i]));
						_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
					}
				}
				_btsExcel.AddRowTail(sw);
				lRowIndex++;
			}
			List<Tuple<string, Point, Point>> lListCurveParam = new List<Tuple<string, Point, Point>>();
			foreach (LgExport.TaskParam lTask in _listTask) {
				int lColIndex = 31;
				_btsExcel.AddRowHead(sw, lRowIndex, 0);
				string strBarcode = Common.MySql.GetBarcode(_svrIP, (byte)lTask.DeviceType, (int)lTask.DevID, (int)lTask.UnitID, lTask.ChlID, lTask.TestID);
				var lCell = _btsExcel.GetCellValue(strBarcode);
				_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);
				string strChlName = string.Format("CH{0}-{1}", lTask.UnitID, lTask.ChlID);
				lCell = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", lTask.UnitID, lTask.ChlID));
				_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s);

				int lRssColStart = 2;//RSS表中的第一列Cycle列
				// Outer loop over cycles; each cycle writes 1 + DOD-count formula cells.
				for (int i = 0; i < _rssConfig.ListRssCycle.Count; i++) {
					var lSerieName = strBarcode;
					if (string.IsNullOrWhiteSpace(lSerieName)) {
						lSerieName = strChlName;
					}
					Tuple<string, Point, Point> lCurveParam = new Tuple<string, Point, Point>(
						string.Format("{0}_Cycle{1}", lSerieName, _rssConfig.ListRssCycle[i]),
						new Point(lColIndex, 1), new Point(lColIndex, lRowIndex));
					lListCurveParam.Add(lCurveParam);
					// WRSS has 9 columns per cycle starting at 2, the ninth being wRss: cycle
					// index 1 gives 2 + 9 + 8 = 19. This holds only while ExportWRss keeps its
					// eight fixed DOD points.
					int lWRssCol = lRssColStart + i * 9 + 8;
					string lFormula = "=WRSS!" + BtsExcel.ExcelColToName(lWRssCol) + (lRowIndex+1).ToString();
					lCell = _btsExcel.GetCellValue("");
					lCell.f = new NPOI.OpenXmlFormats.Spreadsheet.CT_CellFormula();
					lCell.f.Value = lFormula;
					_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s, lCell.f);
					for (int j = 0; j < lListRssDod.Count; j++) {
						//Rss表中该Cycle的列
						int lRssCol = lRssColStart + i * lListRssDod.Count + j;
						// Same RSS column rule as ExportCurveV, with cycle i and DOD j.
						lFormula = "=RSS!" + BtsExcel.ExcelColToName(lRssCol) + (lRowIndex+1).ToString();
						lCell = _btsExcel.GetCellValue("");
						lCell.f = new NPOI.OpenXmlFormats.Spreadsheet.CT_CellFormula();
						lCell.f.Value = lFormula;
						_btsExcel.AddCell(sw, lRowIndex, lColIndex++, lCell.v, lCell.t, lCell.s, lCell.f);
					}
				}
				_btsExcel.AddRowTail(sw);
				lRowIndex++;
			}

			string lTitle = string.Format("Cycled DCR {0} Rss ", _rssConfig.RssChemTemp);
			BtsExcel.ChartParam lChartParam = new BtsExcel.ChartParam();
			lChartParam.sheet = e.Sheet;
			lChartParam.col1 = 0; lChartParam.row1 = 0; lChartParam.col2 = 13; lChartParam.row2 = 30;
			lChartParam.Title = lTitle;
			lChartParam.XAxisName = "";
			lChartParam.YAxisName = "DCR\\mΩ";
			lChartParam.listLines = lListCurveParam;
			// One point per column of a cycle group: the wRss column plus each DOD.
			lChartParam.DataCount = _rssConfig.DicRssDodTmp[_rssConfig.RssChemTemp].Count + 1;
			lChartParam.dYMin = 0;
			lChartParam.CrossBetween = true;
			_btsExcel.CreateChart(lChartParam);
		}

		/// <summary>
		/// Opens one data file per task, keyed by Chl. A task is skipped with a log entry when its
		/// test ID resolves to 0 or its file fails to open; the sheet writers then treat that
		/// channel as having no data.
		/// </summary>
		private Dictionary<string, NdcFile> OpenAllNdcFile() {
			Dictionary<string, NdcFile> lDicNdcFile = new Dictionary<string, NdcFile>();
			foreach (LgExport.TaskParam lParam in _listTask) {
				uint lMainTestID = 0;
				// Dialog mode uses the task's test ID, falling back to the channel's current test
				// when it is 0; otherwise the test is found by the task's test name.
				if (_isShowDialog) {
					lMainTestID = lParam.TestID;
					if(lMainTestID == 0){
						lMainTestID = Common.MySql.GetCurrTestID(_svrIP, (byte)lParam.DeviceType, (int)lParam.DevID, (int)lParam.UnitID, lParam.ChlID);
					}
				} else {
					lMainTestID = Common.MySql.GetLgTestIDByRemark(_svrIP, lParam.DeviceType, (int)lParam.DevID, (int)lParam.UnitID, lParam.ChlID, lParam.TestName);
				}
				if (lMainTestID == 0) {
					LogFile.LogErr(string.Format("通道{0}获取测试ID为0", lParam.ToString()));
					continue;
				}
				NdcFile lNdc = new NdcFile();
				lNdc.FilePathMain = Common.MySql.GetNdcPath(_svrIP, (byte)lParam.DeviceType, (int)lParam.DevID, (int)lParam.UnitID, lParam.ChlID, lMainTestID);

				{//并联的其他主通道文件
					Channel lMainChl = new Channel() {
						SvrIP = _svrIP,
						DevType = lParam.DeviceType,
						DevID = lParam.DevID,
						UnitID = lParam.UnitID,
						ChlID = lParam.ChlID
					};
					// Other channel files linked to this test are attached to the main file with
					// their test IDs and auxiliary channels, so OpenFile(true) opens them
					// together. Only a channel whose server address equals the local loopback
					// literal gets a path; others are logged and attached with an empty path.
					List<Tuple<Channel, uint>> lListChl = Common.MySql.GetMoveChl(lMainChl, lMainTestID);
					foreach (Tuple<Channel, uint> lChlAndTestID in lListChl) {
						Channel lChl = lChlAndTestID.Item1;
						NdcFile lMoveNdc = new NdcFile();
						if (lChl.SvrIP == "127.0.0.1") {
							lMoveNdc.FilePathMain = Common.MySql.GetNdcPath(lChl.SvrIP, (byte)lChl.DevType, (int)lChl.DevID, (int)lChl.UnitID, lChl.ChlID, lChl.TestID);
						}
						else {
							LogFile.LogErr(string.Format("暂不支持非127.0.0.1服务器数据导出"));
						}
						if (string.IsNullOrWhiteSpace(lMoveNdc.FilePathMain)) {
							LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", lChl.ToString(), lChl.TestID));
						}
						List<AuxChl> lListAuxChl = Common.MySql.GetAuxChls(lChl.SvrIP, lChl, lChl.TestID);
						lNdc.ListMoveNdcFile.Add(new Tuple<NdcFile, uint, List<AuxChl>>(lMoveNdc, lChlAndTestID.Item2, lListAuxChl));
					}
				}

				//打开主文件以及主文件关联的文件
				if (!lNdc.OpenFile(true)) {
					// A failed file is closed right away, since it never enters the dictionary
					// that ExportExcel closes.
					lNdc.CloseFile();
					LogFile.LogErr(string.Format("{0}_{1}_{2}打开NDC文件失败", lParam.DeviceType, lParam, lMainTestID));
					continue;
				}
				lDicNdcFile[lParam.Chl] = lNdc;
			}
			return lDicNdcFile;
		}
		#endregion

		/// <summary>
		/// 进度形式改变，必须使用invoke，使用异步线程控制
		/// </summary>
		private void UpdateProgress(object obj) {
			// Queues OnUpdateProgress on the UI thread with BeginInvoke, so the worker does not
			// wait; skipped once the form is disposed or before its handle exists. The value must
			// be a boxed int to match the delegate.
			try {
				if (!IsDisposed && IsHandleCreated) {
					DelegateUpdateProgress lFunc = new DelegateUpdateProgress(OnUpdateProgress);
					BeginInvoke(lFunc, obj);
				}
			}
			catch (Exception lEx) {
				LogFile.LogErr(lEx.ToString());
			}
		}
		/// <summary>
		/// Maps a 0 to 100 value into a slice as start + value * span / 100. Example: start 50,
		/// span 50, value 62 gives 81.
		/// </summary>
		private void UpdateProgress(int nExistTotalProgress, int nCurrTotalProgress, int nProgress) {
			int lProgress = nExistTotalProgress + nProgress * nCurrTotalProgress / 100;
			UpdateProgress(lProgress);
		}

		/// <summary>
		/// Runs on the UI thread; clamps the value to 0..100 before setting the ring.
		/// </summary>
		private void OnUpdateProgress(int nProgress) {
			try {
				if (nProgress > 100) {
					nProgress = 100;
				}
				if (nProgress < 0) {
					nProgress = 0;
				}
				_progress = nProgress;
				circularProgress1.Value = nProgress;
			}
			catch (Exception lEx) {
				LogFile.LogErr(lEx.ToString());
			}
		}

		/// <summary>
		/// Maps nCurr of nTotal to 0..99, leaving 100 for FinishExport, and skips a value already
		/// shown. Example: 3 of 4 gives 297 / 4 = 74.
		/// </summary>
		private void UpdateExportProgress(int nCurr, int nTotal) {
			int lProgress = nCurr * 99 / nTotal;
			if (lProgress == _progress) return;
			_progress = lProgress;
			UpdateProgress(lProgress);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Creates and places the controls and wires the click, double-click, selection, load and
		/// closing handlers; RefreshLanguage later replaces several of these texts.
		/// </summary>
		private void InitializeComponent() {
			this.lblChemID = new System.Windows.Forms.Label();
			this.txtChemIDFilePath = new System.Windows.Forms.TextBox();
			this.btnChemID = new System.Windows.Forms.Button();
			this.lblTemp = new System.Windows.Forms.Label();
			this.btnExportDir = new System.Windows.Forms.Button();
			this.txtExportDir = new System.Windows.Forms.TextBox();
			this.lblDir = new System.Windows.Forms.Label();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.lblFileName = new System.Windows.Forms.Label();
			this.btnExport = new System.Windows.Forms.Button();
			this.comboBoxChemTemp = new System.Windows.Forms.ComboBox();
			this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
			this.lblCycle = new System.Windows.Forms.Label();
			this.txtCycle = new CommonCtrl.LimitTextBox();
			this.txtDod = new CommonCtrl.LimitTextBox();
			this.SuspendLayout();
			// 
			// lblChemID
			// 
			this.lblChemID.AutoSize = true;
			this.lblChemID.Location = new System.Drawing.Point(21, 41);
			this.lblChemID.Name = "lblChemID";
			this.lblChemID.Size = new System.Drawing.Size(47, 12);
			this.lblChemID.TabIndex = 0;
			this.lblChemID.Text = "Chem ID";
			// 
			// txtChemIDFilePath
			// 
			this.txtChemIDFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtChemIDFilePath.Location = new System.Drawing.Point(111, 35);
			this.txtChemIDFilePath.Name = "txtChemIDFilePath";
			this.txtChemIDFilePath.ReadOnly = true;
			this.txtChemIDFilePath.Size = new System.Drawing.Size(511, 21);
			this.txtChemIDFilePath.TabIndex = 10;
			// 
			// btnChemID
			// 
			this.btnChemID.Location = new System.Drawing.Point(622, 34);
			this.btnChemID.Name = "btnChemID";
			this.btnChemID.Size = new System.Drawing.Size(32, 23);
			this.btnChemID.TabIndex = 2;
			this.btnChemID.Text = "...";
			this.btnChemID.UseVisualStyleBackColor = true;
			this.btnChemID.Click += new System.EventHandler(this.btnChemID_Click);
			// 
			// lblTemp
			// 
			this.lblTemp.AutoSize = true;
			this.lblTemp.Location = new System.Drawing.Point(21, 84);
			this.lblTemp.Name = "lblTemp";
			this.lblTemp.Size = new System.Drawing.Size(53, 12);
			this.lblTemp.TabIndex = 3;
			this.lblTemp.Text = "配置温度";
			// 
			// btnExportDir
			// 
			this.btnExportDir.Location = new System.Drawing.Point(622, 161);
			this.btnExportDir.Name = "btnExportDir";
			this.btnExportDir.Size = new System.Drawing.Size(32, 23);
			this.btnExportDir.TabIndex = 8;
			this.btnExportDir.Text = "...";
			this.btnExportDir.UseVisualStyleBackColor = true;
			this.btnExportDir.Click += new System.EventHandler(this.btnExportDir_Click);
			// 
			// txtExportDir
			// 
			this.txtExportDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtExportDir.Location = new System.Drawing.Point(111, 162);
			this.txtExportDir.Name = "txtExportDir";
			this.txtExportDir.Size = new System.Drawing.Size(511, 21);
			this.txtExportDir.TabIndex = 7;
			// 
			// lblDir
			// 
			this.lblDir.AutoSize = true;
			this.lblDir.Location = new System.Drawing.Point(21, 171);
			this.lblDir.Name = "lblDir";
			this.lblDir.Size = new System.Drawing.Size(53, 12);
			this.lblDir.TabIndex = 6;
			this.lblDir.Text = "导出路径";
			// 
			// txtFileName
			// 
			this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFileName.Location = new System.Drawing.Point(111, 207);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(511, 21);
			this.txtFileName.TabIndex = 1;
			// 
			// lblFileName
			// 
			this.lblFileName.AutoSize = true;
			this.lblFileName.Location = new System.Drawing.Point(21, 216);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(41, 12);
			this.lblFileName.TabIndex = 9;
			this.lblFileName.Text = "文件名";
			// 
			// btnExport
			// 
			this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnExport.Location = new System.Drawing.Point(312, 270);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(89, 23);
			this.btnExport.TabIndex = 12;
			this.btnExport.Text = "导出";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// comboBoxChemTemp
			// 
			this.comboBoxChemTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxChemTemp.FormattingEnabled = true;
			this.comboBoxChemTemp.Location = new System.Drawing.Point(112, 77);
			this.comboBoxChemTemp.Name = "comboBoxChemTemp";
			this.comboBoxChemTemp.Size = new System.Drawing.Size(82, 20);
			this.comboBoxChemTemp.TabIndex = 13;
			this.comboBoxChemTemp.SelectedIndexChanged += new System.EventHandler(this.comboBoxChemTemp_SelectedIndexChanged);
			// 
			// circularProgress1
			// 
			this.circularProgress1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.circularProgress1.BackColor = System.Drawing.Color.White;
			this.circularProgress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.circularProgress1.Location = new System.Drawing.Point(312, 102);
			this.circularProgress1.Name = "circularProgress1";
			this.circularProgress1.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
			this.circularProgress1.ProgressColor = System.Drawing.Color.SpringGreen;
			this.circularProgress1.ProgressTextVisible = true;
			this.circularProgress1.Size = new System.Drawing.Size(94, 94);
			this.circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
			this.circularProgress1.TabIndex = 14;
			this.circularProgress1.Visible = false;
			// 
			// lblCycle
			// 
			this.lblCycle.AutoSize = true;
			this.lblCycle.Location = new System.Drawing.Point(21, 124);
			this.lblCycle.Name = "lblCycle";
			this.lblCycle.Size = new System.Drawing.Size(29, 12);
			this.lblCycle.TabIndex = 15;
			this.lblCycle.Text = "循环";
			// 
			// txtCycle
			// 
			this.txtCycle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtCycle.HintText = "双击设置循环";
			this.txtCycle.Location = new System.Drawing.Point(112, 118);
			this.txtCycle.Name = "txtCycle";
			this.txtCycle.Size = new System.Drawing.Size(510, 21);
			this.txtCycle.TabIndex = 16;
			this.txtCycle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtCycle_MouseDoubleClick);
			// 
			// txtDod
			// 
			this.txtDod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDod.HintText = "双击设置DOD";
			this.txtDod.Location = new System.Drawing.Point(195, 76);
			this.txtDod.Name = "txtDod";
			this.txtDod.Size = new System.Drawing.Size(427, 21);
			this.txtDod.TabIndex = 4;
			this.txtDod.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtTemp_MouseDoubleClick);
			// 
			// RssExport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(684, 321);
			this.Controls.Add(this.circularProgress1);
			this.Controls.Add(this.txtCycle);
			this.Controls.Add(this.lblCycle);
			this.Controls.Add(this.comboBoxChemTemp);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.lblFileName);
			this.Controls.Add(this.btnExportDir);
			this.Controls.Add(this.txtExportDir);
			this.Controls.Add(this.lblDir);
			this.Controls.Add(this.txtDod);
			this.Controls.Add(this.lblTemp);
			this.Controls.Add(this.btnChemID);
			this.Controls.Add(this.txtChemIDFilePath);
			this.Controls.Add(this.lblChemID);
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "RssExport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Rss/wRss";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RssExport_FormClosing);
			this.Load += new System.EventHandler(this.RssExport_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Stays null unless designer components are added; Dispose releases it only when disposal
		/// is allowed.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblChemID;
		private System.Windows.Forms.TextBox txtChemIDFilePath;
		private System.Windows.Forms.Button btnChemID;
		private CommonCtrl.LimitTextBox txtDod;
		private System.Windows.Forms.Label lblTemp;
		private System.Windows.Forms.Button btnExportDir;
		private System.Windows.Forms.TextBox txtExportDir;
		private System.Windows.Forms.Label lblDir;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.ComboBox comboBoxChemTemp;
		private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;
		private CommonCtrl.LimitTextBox txtCycle;
		private System.Windows.Forms.Label lblCycle;
	}
}
