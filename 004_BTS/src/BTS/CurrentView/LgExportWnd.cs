/*
 * Lets the user pick a data level (cycle, step or per-record detail), the fields to include, a
 * horizontal or vertical layout and a cycle statistics mode, then writes the chosen test channels
 * to an .xlsx workbook on a background thread. SetTask supplies the channel tasks and cycle range
 * before the export button is pressed, and btnOK_Click saves the choices into _config and
 * _wndConfig and starts RunExportThread. ExportExcel opens each channel's data files into
 * _dicNdcFile and creates sheets whose rows are written by SheetData_OnWriteSheet when the
 * workbook is saved; the files are closed afterwards. Progress and completion reach the UI thread
 * through Invoke, and Dispose only hides the window unless AllowDispose is set, so one instance
 * can be shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BTSDALib;
using BTSDALib.Export;
using BTS.CurrentView.QuavilorReport;
using NPOI.XSSF.UserModel;
using Channel = Common.Channel;
using Common;

namespace BTS.CurrentView
{
	/// <summary>
	/// 导出自定义报表窗口
	/// </summary>
	public class LgExportWnd : Form
	{
		private SysConfigParam _sysConfig = new SysConfigParam();		// 系统配置
		private SSReportWndConfig _wndConfig = new SSReportWndConfig(); // 报表数据筛选条件
		private SSReportConfig _config = new SSReportConfig();			// 报表导出配置
		private List<LgExport.TaskParam> _listTask = new List<LgExport.TaskParam>(); // 既要导出的通道数据
		private bool _isShowDialog = false;								// 导出报表窗口是否是模态窗口
		private bool _allowDispose = false;								// 是否强制析构
		private bool _isExporting = false;								// 是否正在导出
		private string _svrIP = "127.0.0.1";							// 导出任务所在的服务器
		/// <summary>
		/// _cycleFrom and _cycleTo are 1-based inclusive cycle numbers set by SetTask; the cycle
		/// and step loops index cycles from _cycleFrom - 1 and stop before Math.Min(count,
		/// _cycleTo), and detail rows keep only records whose cycle ID lies in this range.
		/// </summary>
		private int _cycleFrom = 1;
		private int _cycleTo = int.MaxValue;
		/// <summary>
		/// Step between exported cycles; the cycle loops add it to the index, and GetCycleID drops
		/// cycle IDs whose remainder by it is not 1 when it is above 1, so an interval of 3 keeps
		/// cycles 1, 4 and 7.
		/// </summary>
		private int _interval = 1;
		/// <summary>
		/// Shared by every sheet writer for creating workbooks and sheets, building cell values,
		/// picking number styles and writing row markup to the sheet stream.
		/// </summary>
		BtsExcel _btsExcel = new BtsExcel();
		/// <summary>
		/// Select-all node at the top of the field tree; RefreshExportData creates it once and
		/// re-adds it after each rebuild, and every loop that collects or syncs fields skips it by
		/// its AxisType value of 10000.
		/// </summary>
		private NodeLg _nodeSelectAll = null;
		/// <summary>
		/// Fields offered in the tree for each data level, in the order RefreshExportData lists
		/// them; this set is used when the window is not modal, and LgExportWnd_Load replaces it
		/// with a larger set for the modal window.
		/// </summary>
		private Dictionary<Common.Nda.Curve.DataType, List<Common.Nda.Curve.AxisType>> _dicDataType = new Dictionary<Common.Nda.Curve.DataType, List<Common.Nda.Curve.AxisType>>()
		{
			{
				Common.Nda.Curve.DataType.Cycle, new List<Common.Nda.Curve.AxisType>()
				{
					Common.Nda.Curve.AxisType.ATCCap,
					Common.Nda.Curve.AxisType.ATDCap,
					Common.Nda.Curve.AxisType.ATCEng,
					Common.Nda.Curve.AxisType.ATDEng,
					Common.Nda.Curve.AxisType.ATChgStartVolt,
					Common.Nda.Curve.AxisType.ATDChgStartVolt,
					Common.Nda.Curve.AxisType.ATChgEndVolt,
					Common.Nda.Curve.AxisType.ATDChgEndVolt,
					Common.Nda.Curve.AxisType.ATChgTime,
					Common.Nda.Curve.AxisType.ATDChgTime,
					Common.Nda.Curve.AxisType.ATDChgAvgVolt,
					Common.Nda.Curve.AxisType.ATChgAvgVolt,
					Common.Nda.Curve.AxisType.ATTimeEnd,
				}
			},
			{
				Common.Nda.Curve.DataType.Step, new List<Common.Nda.Curve.AxisType>()
				{
					Common.Nda.Curve.AxisType.ATCCap,
					Common.Nda.Curve.AxisType.ATDCap,
					Common.Nda.Curve.AxisType.ATCEng,
					Common.Nda.Curve.AxisType.ATDEng,
					Common.Nda.Curve.AxisType.ATChgStartVolt,
					Common.Nda.Curve.AxisType.ATDChgStartVolt,
					Common.Nda.Curve.AxisType.ATChgEndVolt,
					Common.Nda.Curve.AxisType.ATDChgEndVolt,
					Common.Nda.Curve.AxisType.ATChgEndCurr,
					Common.Nda.Curve.AxisType.ATDChgEndCurr,
					Common.Nda.Curve.AxisType.ATDChgAvgVolt,
					Common.Nda.Curve.AxisType.ATChgAvgVolt,
					Common.Nda.Curve.AxisType.ATTime,
					Common.Nda.Curve.AxisType.ATTimeEnd,
				}
			},
			{
				Common.Nda.Curve.DataType.Unit, new List<Common.Nda.Curve.AxisType>()
				{
					Common.Nda.Curve.AxisType.ATCurrent,
					Common.Nda.Curve.AxisType.ATVoltage,
					Common.Nda.Curve.AxisType.ATCap,
					Common.Nda.Curve.AxisType.ATTotalCap,
					Common.Nda.Curve.AxisType.ATEng,
					Common.Nda.Curve.AxisType.ATTotalEng,
					Common.Nda.Curve.AxisType.ATPower,
					Common.Nda.Curve.AxisType.ATTime,
					Common.Nda.Curve.AxisType.ATTotalTime,
					Common.Nda.Curve.AxisType.ATABSTime,
					Common.Nda.Curve.AxisType.ATWorkerTemp,
				}
			},
		};
		/// <summary>
		/// Data level whose field selection the tree currently shows; -1 means none yet, which
		/// keeps radioButtonDataType_CheckedChanged from overwriting the saved field lists while
		/// Load restores the radio buttons.
		/// </summary>
		private Common.Nda.Curve.DataType _currDataType = (Common.Nda.Curve.DataType)(-1);
		/// <summary>
		/// Open data files with test info, keyed by each task's Chl string; filled by
		/// OpenAllNdcFile at the start of ExportExcel, read by the sheet writers during saving,
		/// then closed and cleared in ExportExcel's finally block.
		/// </summary>
		Dictionary<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>> _dicNdcFile = new Dictionary<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>>();
		//===============================================================================================================

		/// <summary>
		/// 系统配置
		/// </summary>
		public SysConfigParam SysConfig
		{
			set { _sysConfig = value; }
			get { return _sysConfig; }
		}

		/// <summary>
		/// 报表筛选数据的配置
		/// </summary>
		public SSReportWndConfig WndConfig
		{
			set { _wndConfig = value; }
			get { return _wndConfig; }
		}

		/// <summary>
		/// 窗口是否是模态窗口
		/// </summary>
		public bool IsShowDialog
		{
			set { _isShowDialog = value; }
			get { return _isShowDialog; }
		}

		/// <summary>
		/// 是否允许析构
		/// </summary>
		public bool AllowDispose
		{
			// While false, Dispose only hides the form; LgExportWnd_FormClosing sets it for a
			// modal window so that closing really releases it.
			set { _allowDispose = value; }
			get { return _allowDispose; }
		}

		/// <summary>
		/// 是否正在导出中
		/// </summary>
		public bool IsExporting
		{
			// Set by btnOK_Click on the UI thread and cleared by the worker thread when the export
			// ends; SetTask and btnOK_Click do nothing while it is true.
			get { return _isExporting; }
		}

		/// <summary>
		/// 导出任务数据所在的服务器IP
		/// 用IP的形式主要是为了避免数据库名不一致的情况
		/// </summary>
		public string SvrIP
		{
			get { return _svrIP; }
			set { _svrIP = value; }
		}

		// Construct
		public LgExportWnd()
		{
			InitializeComponent();

			// The designer adds a plain placeholder node; it has to go before RefreshLanguage,
			// whose foreach casts every tree node to NodeLg and would throw on it.
			advTreeExportParam.Nodes.Clear();
			this.Icon = ProgramImage.Icon;
			RefreshLanguage();
			// Reads the persisted export settings (folder, data level, field lists, layout,
			// all-layer flag) that LgExportWnd_Load then applies to the controls.
			_config.Load();
		}

		/// <summary>
		/// Unless _allowDispose is set, disposing only hides the window and keeps its controls and
		/// fields, so the same instance can be shown again with its selections; the base dispose
		/// runs only once the flag is set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!_allowDispose)
			{
				this.Hide();
				return;
			}

			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// For a modal window this asks for confirmation while an export is still running and
		/// cancels the close on No; otherwise it sets _allowDispose so the following dispose really
		/// releases the form. A non-modal window is left alone, so Dispose keeps hiding it.
		/// </summary>
		private void LgExportWnd_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				if (_isShowDialog)
				{
					if (_isExporting)
					{
						if (MessageBox.Show(Common.Resource.Resource.makeSureExit,
							Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
							!= DialogResult.Yes)
						{
							e.Cancel = true;
							return;
						}
					}
					_allowDispose = true;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(string.Format("LgExportWnd_FormClosing {0}", ex.ToString()));
			}
		}

		private void LgExportWnd_Load(object sender, EventArgs e)
		{
			// Held true for the whole method so the cycle mode handlers do not write the values
			// being restored back into _wndConfig.
			_isLoading = true;
			if (!string.IsNullOrWhiteSpace(_config.LgDefaultExportDir))
			{
				txtDir.Text = _config.LgDefaultExportDir;
			}
			else
			{
				// Without a saved folder the default is a Report folder under the application's
				// startup path.
				txtDir.Text = Application.StartupPath + "\\Report";
			}

			// The rows must exist before the radio buttons below change, because their
			// CheckedChanged handlers can call RefreshMode, which writes into Rows[0] before
			// resizing the grid.
			dataGridViewMode.RowCount = 2;
			// 恢复导出数据类型
			if (_config.LgExportDataType == Common.Nda.Curve.DataType.Cycle)
			{
				radioButtonCycle.Checked = true;
			}
			else if (_config.LgExportDataType == Common.Nda.Curve.DataType.Step)
			{
				radioButtonStep.Checked = true;
			}
			else
			{
				radioButtonDetail.Checked = true;
			}
			// Recorded only after the restore, so the handler calls triggered above still saw -1
			// and did not store the half-built tree over the config lists.
			_currDataType = _config.LgExportDataType;
			// 恢复循环统计方式信息
			if (_wndConfig.LGCycleMode == Common.Nda.Curve.CycleMode.ChgDChg)
			{
				radioBtnChgDChg.Checked = true;
			}
			else if (_wndConfig.LGCycleMode == Common.Nda.Curve.CycleMode.DChgChg)
			{
				radioBtnDChgChg.Checked = true;
			}
			else
			{
				radioButtonNormal.Checked = true;
			}

			// 恢复导出排列方式
			if (_config.IsLgExportVertical)
			{
				radioButtonV.Checked = true;
			}
			else
			{
				radioButtonH.Checked = true;
			}

			// 只有在上位机导出时才支持所有数据层导出
			if (_isShowDialog)
			{
				// The modal window offers more fields per level: barcode, charge/discharge density
				// and efficiency for cycles, and index, step index, step, cycle number and split
				// charge/discharge capacity and energy for detail records.
				_dicDataType = new Dictionary<Common.Nda.Curve.DataType, List<Common.Nda.Curve.AxisType>>()
				{
					//循环
					{
						Common.Nda.Curve.DataType.Cycle, new List<Common.Nda.Curve.AxisType>()
						{
							Common.Nda.Curve.AxisType.ATBarCode,
							Common.Nda.Curve.AxisType.ATCCap,
							Common.Nda.Curve.AxisType.ATDCap,
							Common.Nda.Curve.AxisType.ATCEng,
							Common.Nda.Curve.AxisType.ATDEng,
							Common.Nda.Curve.AxisType.ATChgStartVolt,
							Common.Nda.Curve.AxisType.ATDChgStartVolt,
							Common.Nda.Curve.AxisType.ATChgEndVolt,
							Common.Nda.Curve.AxisType.ATDChgEndVolt,
							Common.Nda.Curve.AxisType.ATChgTime,
							Common.Nda.Curve.AxisType.ATDChgTime,
							Common.Nda.Curve.AxisType.ATDChgAvgVolt,
							Common.Nda.Curve.AxisType.ATChgAvgVolt,
							Common.Nda.Curve.AxisType.ATTimeEnd,
							Common.Nda.Curve.AxisType.ATCycleChgDensity,
							Common.Nda.Curve.AxisType.ATCycleDChgDensity,
							Common.Nda.Curve.AxisType.ATCycleChgDChgDff,
						}
					},
					//工步
					{
						Common.Nda.Curve.DataType.Step, new List<Common.Nda.Curve.AxisType>()
						{
							Common.Nda.Curve.AxisType.ATCCap,
							Common.Nda.Curve.AxisType.ATDCap,
							Common.Nda.Curve.AxisType.ATCEng,
							Common.Nda.Curve.AxisType.ATDEng,
							Common.Nda.Curve.AxisType.ATChgStartVolt,
							Common.Nda.Curve.AxisType.ATDChgStartVolt,
							Common.Nda.Curve.AxisType.ATChgEndVolt,
							Common.Nda.Curve.AxisType.ATDChgEndVolt,
							Common.Nda.Curve.AxisType.ATChgEndCurr,
							Common.Nda.Curve.AxisType.ATDChgEndCurr,
							Common.Nda.Curve.AxisType.ATDChgAvgVolt,
							Common.Nda.Curve.AxisType.ATChgAvgVolt,
							Common.Nda.Curve.AxisType.ATTime,
							Common.Nda.Curve.AxisType.ATTimeEnd,
						}
					},
					//记录层
					{
						Common.Nda.Curve.DataType.Unit, new List<Common.Nda.Curve.AxisType>()
						{
							Common.Nda.Curve.AxisType.ATIndex,
							Common.Nda.Curve.AxisType.ATStepIndex,
							Common.Nda.Curve.AxisType.ATStep,
							Common.Nda.Curve.AxisType.ATCycNumber,
							Common.Nda.Curve.AxisType.ATCurrent,
							Common.Nda.Curve.AxisType.ATVoltage,
							Common.Nda.Curve.AxisType.ATCap,
							Common.Nda.Curve.AxisType.ATTotalCap,
							Common.Nda.Curve.AxisType.ATEng,
							Common.Nda.Curve.AxisType.ATTotalEng,
							Common.Nda.Curve.AxisType.ATPower,
							Common.Nda.Curve.AxisType.ATTime,
							Common.Nda.Curve.AxisType.ATTotalTime,
							Common.Nda.Curve.AxisType.ATABSTime,
							Common.Nda.Curve.AxisType.ATCCap,
							Common.Nda.Curve.AxisType.ATDCap,
							Common.Nda.Curve.AxisType.ATCEng,
							Common.Nda.Curve.AxisType.ATDEng,
							Common.Nda.Curve.AxisType.ATWorkerTemp,
						}
					},
				};

				// Exporting all three levels into one workbook is only offered in the modal
				// window; elsewhere the box is hidden and its saved value is not used.
				checkBoxAllLayer.Checked = _config.LgExportAllLayer;
			}
			else
			{
				checkBoxAllLayer.Visible = false;
			}
			// Builds the field tree for the restored level, then the preview grid for that level
			// and layout.
			RefreshExportData();
			RefreshMode();

			if (!_isShowDialog)
			{
				groupBoxData.Visible = false;
				// Hides the statistics mode group and stretches the export type group to that
				// group's right edge to fill the gap.
				groupBoxExportType.Width = groupBoxData.Right - groupBoxExportType.Left;
			}
			_isLoading = false;
		}

		/// <summary>
		/// Applies the resource strings to every labelled control and re-texts each field node
		/// through NodeLg.Refresh.
		/// </summary>
		public void RefreshLanguage()
		{
			Text = Common.Resource.Resource.exportReport;
			groupBoxPath.Text = Common.Resource.Resource.saveSet;
			lblFileName.Text = Common.Resource.Resource.fileName;
			lblDir.Text = Common.Resource.Resource.filePath;
			groupBoxExportType.Text = Common.Resource.Resource.exportSet;
			radioButtonCycle.Text = Common.Resource.Resource.cycleDataExport;
			radioButtonStep.Text = Common.Resource.Resource.stepDataExport;
			radioButtonDetail.Text = Common.Resource.Resource.DetialDataExport;
			groupBoxValue.Text = Common.Resource.Resource.exportField;
			groupBoxMode.Text = Common.Resource.Resource.exportMode;
			radioButtonH.Text = Common.Resource.Resource.HorizontalArrangement;
			radioButtonV.Text = Common.Resource.Resource.VerticalArrangement;
			btnOK.Text = Common.Resource.Resource.export;
			groupBoxData.Text = Common.Resource.Resource.StatisticalMethod;
			radioBtnChgDChg.Text = Common.Resource.Resource.ChgDChg;
			radioBtnDChgChg.Text = Common.Resource.Resource.DChgChg;
			radioButtonNormal.Text = Common.Resource.Resource.defaultStepType;

			checkBoxAllLayer.Text = Common.Resource.Resource.exportAllLayer;

			// The foreach casts every node to NodeLg, so the tree must only ever contain NodeLg
			// nodes.
			foreach (NodeLg item in advTreeExportParam.Nodes)
			{
				item.Refresh();
			}
		}

		/// <summary>
		/// Runs for both the radio button losing the check and the one gaining it; only the gaining
		/// one goes on. The checked fields of the level being left are stored into that level's
		/// config list before the tree is rebuilt, so switching levels and back keeps each level's
		/// selection.
		/// </summary>
		private void radioButtonDataType_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = sender as RadioButton;
			if (rb == null) { return; }
			if (!rb.Checked) { return; }

			// Skipped while _currDataType is still -1, i.e. during Load, when the tree does not
			// yet reflect any saved list.
			if (_currDataType != (Common.Nda.Curve.DataType)(-1))
			{
				List<Common.Nda.Curve.AxisType> listType;
				if (_currDataType == Common.Nda.Curve.DataType.Cycle)
				{
					_config.LgExportDataType = Common.Nda.Curve.DataType.Cycle;
					if (_config.ListLgExportCycle == null)
					{
						_config.ListLgExportCycle = new List<Common.Nda.Curve.AxisType>();
					}
					// The list is cleared and refilled from the tree, so afterwards it holds
					// exactly the checked fields in tree order.
					_config.ListLgExportCycle.Clear();
					listType = _config.ListLgExportCycle;
				}
				else if (_currDataType == Common.Nda.Curve.DataType.Step)
				{
					_config.LgExportDataType = Common.Nda.Curve.DataType.Step;
					if (_config.ListLgExportStep == null)
					{
						_config.ListLgExportStep = new List<Common.Nda.Curve.AxisType>();
					}
					_config.ListLgExportStep.Clear();
					listType = _config.ListLgExportStep;
				}
				else
				{
					_config.LgExportDataType = Common.Nda.Curve.DataType.Unit;
					if (_config.ListLgExportData == null)
					{
						_config.ListLgExportData = new List<Common.Nda.Curve.AxisType>();
					}
					_config.ListLgExportData.Clear();
					listType = _config.ListLgExportData;
				}

				foreach (NodeLg node in advTreeExportParam.Nodes)
				{
					// The select-all node carries no field and is never stored.
					if (node.Checked && node.T != (Common.Nda.Curve.AxisType)(10000))
					{
						listType.Add(node.T);
					}
				}
			}

			// The preview and tree are rebuilt for the new level first; _currDataType is updated
			// last so the next switch saves into the right list.
			RefreshMode();
			RefreshExportData();
			//save
			if (radioButtonCycle.Checked)
			{
				_currDataType = Common.Nda.Curve.DataType.Cycle;
			}
			else if (radioButtonStep.Checked)
			{
				_currDataType = Common.Nda.Curve.DataType.Step;
			}
			else
			{
				_currDataType = Common.Nda.Curve.DataType.Unit;
			}
		}

		private void RefreshExportData()
		{
			// Chooses the offered fields and the saved selection for the checked level; a null
			// saved list leaves every field unchecked.
			List<Common.Nda.Curve.AxisType> listType = null;
			List<Common.Nda.Curve.AxisType> listSaveType = null;
			if (radioButtonCycle.Checked)
			{
				listType = _dicDataType[Common.Nda.Curve.DataType.Cycle];
				listSaveType = _config.ListLgExportCycle;
			}
			else if (radioButtonStep.Checked)
			{
				listType = _dicDataType[Common.Nda.Curve.DataType.Step];
				listSaveType = _config.ListLgExportStep;
			}
			else
			{
				listType = _dicDataType[Common.Nda.Curve.DataType.Unit];
				listSaveType = _config.ListLgExportData;
			}
			advTreeExportParam.Nodes.Clear();
			// Created only once, so its check state survives rebuilds until ResetNodeChecked
			// recomputes it below.
			if (_nodeSelectAll == null)
			{
				_nodeSelectAll = new NodeLg();
				// No offered field list contains this value, which is how the other loops tell
				// this node apart.
				_nodeSelectAll.T = (Common.Nda.Curve.AxisType)(10000);
				_nodeSelectAll.Name = _nodeSelectAll.T.ToString();
				_nodeSelectAll.CheckBoxVisible = true;
				_nodeSelectAll.Refresh();
			}
			advTreeExportParam.Nodes.Add(_nodeSelectAll);
			foreach (Common.Nda.Curve.AxisType t in listType)
			{
				NodeLg item = new NodeLg();
				item.Name = t.ToString();
				item.T = t;
				item.CheckBoxVisible = true;
				item.Refresh();
				advTreeExportParam.Nodes.Add(item);
				// Pre-checks fields found in the saved list, so a field saved for one level but
				// not offered for it is dropped from view.
				if (listSaveType != null && listSaveType.Contains(t))
				{
					item.Checked = true;
				}
			}
			// Makes the select-all node match the rebuilt fields, e.g. Unchecked when none were
			// pre-checked.
			ResetNodeChecked();
		}

		/// <summary>
		/// Tree node that remembers in T which field it stands for; Refresh sets its text from
		/// Curve.Text for that field.
		/// </summary>
		class NodeLg : DevComponents.AdvTree.Node
		{
			private Common.Nda.Curve.AxisType _type;
			/// <summary>
			/// 数据类型
			/// </summary>
			public Common.Nda.Curve.AxisType T
			{
				get { return _type; }
				set { _type = value; }
			}

			public void Refresh()//刷新语言
			{
				this.Text = Common.Nda.Curve.Text(_type);
			}
		}

		/// <summary>
		/// Progress callback for loading one of several data files; it maps that file's progress
		/// into its share of the overall bar.
		/// </summary>
		private class LoadDataProgress : Common.Ndc.NdcFile.LoadDataProgress
		{
			private LgExportWnd _parent;
			private int _fileIndex;
			private int _fileCount;
			private int _totalProgress;
			private int _progress;

			public LoadDataProgress(LgExportWnd parent, int nFileIndex, int nFileCount, int nTotalProgress)
			{
				_parent = parent;
				_fileIndex = nFileIndex;
				_fileCount = nFileCount;
				_totalProgress = nTotalProgress;
			}

			/// <summary>
			/// Example: halfway (50 of 100) through file index 1 of 4 with a total share of 80
			/// gives 50/4 + 100/4 = 37.5, scaled to 30. The middle term uses integer division, so
			/// with 3 files index 1 adds 33. Only a change in the integer part is forwarded to the
			/// form.
			/// </summary>
			public void UpdateProgress(double dPos, double dTotal)
			{
				double dProgress = dPos * 100 / dTotal;
				dProgress = dProgress / _fileCount + _fileIndex * 100 / _fileCount;
				dProgress = dProgress * _totalProgress / 100;
				if ((int)dProgress == _progress) { return; }
				_progress = (int)dProgress;
				_parent.UpdateProgress(_progress);
			}
		}

		/// <summary>
		/// After a click, keeps the select-all node and the field nodes consistent: a click on
		/// select-all pushes its state to the fields, and a click on a field recomputes select-all.
		/// </summary>
		private void advTreeExportParam_NodeClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
		{
			try
			{
				if ((e.Node as NodeLg) == null) { return; }
				if (((NodeLg)e.Node).T == (Common.Nda.Curve.AxisType)(10000))
				{
					ResetAllSetNodeChecked();
				}
				else
				{
					ResetNodeChecked();
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Applies the same synchronisation as a single click when a node is double clicked.
		/// </summary>
		private void advTreeExportParam_NodeDoubleClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
		{
			try
			{
				if ((e.Node as NodeLg) == null) { return; }
				if (((NodeLg)e.Node).T == (Common.Nda.Curve.AxisType)(10000))
				{
					ResetAllSetNodeChecked();
				}
				else
				{
					ResetNodeChecked();
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		/// <summary>
		/// 导出设置下的项为选择，则全选设置项也会同步选中
		/// </summary>
		void ResetAllSetNodeChecked()
		{
			try
			{
				if (_nodeSelectAll == null) { return; }
				// Copies the select-all state to every field node; an Indeterminate state changes
				// nothing. Nodes that are not NodeLg and the select-all node itself are skipped.
				if (_nodeSelectAll.CheckState == CheckState.Checked)
				{
					foreach (DevComponents.AdvTree.Node item in advTreeExportParam.Nodes)
					{
						if ((item as NodeLg) == null) { continue; }
						if (((NodeLg)item).T == (Common.Nda.Curve.AxisType)(10000))
						{
							continue;
						}
						item.Checked = true;
					}
				}
				else if (_nodeSelectAll.CheckState == CheckState.Unchecked)
				{
					foreach (DevComponents.AdvTree.Node item in advTreeExportParam.Nodes)
					{
						if ((item as NodeLg) == null) { continue; }
						if (((NodeLg)item).T == (Common.Nda.Curve.AxisType)(10000))
						{
							continue;
						}
						item.Checked = false;
					}
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		/// <summary>
		/// 设置下每个条目记录是否选中项，单独设置1项时，全选设置项随着改变，并不影响其它设置项
		/// </summary>
		void ResetNodeChecked()
		{
			try
			{
				if (_nodeSelectAll == null) { return; }
				// Both flags start true and each field clears one of them: all checked gives
				// Checked, none gives Unchecked, a mix such as 3 of 5 gives Indeterminate. With no
				// field nodes both stay true and the result is Checked.
				bool bAllCheck = true;
				bool bAllUnCheck = true;
				foreach (DevComponents.AdvTree.Node item in advTreeExportParam.Nodes)
				{
					if ((item as NodeLg) == null) { continue; }
					if (((NodeLg)item).T == (Common.Nda.Curve.AxisType)(10000))
					{
						continue;
					}
					if (item.Checked)
					{
						bAllUnCheck = false;
					}
					else
					{
						bAllCheck = false;
					}
				}
				if (bAllCheck)
				{
					_nodeSelectAll.CheckState = CheckState.Checked;
				}
				else if (bAllUnCheck)
				{
					_nodeSelectAll.CheckState = CheckState.Unchecked;
				}
				else
				{
					_nodeSelectAll.CheckState = CheckState.Indeterminate;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		private void radioButtonMode_CheckedChanged(object sender, EventArgs e)
		{
			// Fires for both layout buttons on a switch; RefreshMode reads the current button
			// states, so the second call draws the same preview.
			RefreshMode();
		}

		private void RefreshMode()
		{
			// 清空数据
			foreach (DataGridViewRow row in dataGridViewMode.Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					cell.Value = null;
				}
			}
			// Row 0 exists because Load sets RowCount to 2 before any call, and every preview
			// keeps the test name in row 0.
			dataGridViewMode.Rows[0].Cells[0].Value = "Test Name";
			dataGridViewMode.Rows[0].Cells[2].Value = "Demo Test";

			// Detail previews show three sample channel blocks of step types with capacity and
			// energy labels; the horizontal one also has a step type header row.
			if (radioButtonDetail.Checked)
			{
				if (radioButtonH.Checked)
				{
					dataGridViewMode.RowCount = 7;

					dataGridViewMode.Rows[2].Cells[0].Value = "CH1_1";
					dataGridViewMode.Rows[3].Cells[0].Value = "STEP_Type";
					dataGridViewMode.Rows[4].Cells[0].Value = "CC/R";
					dataGridViewMode.Rows[5].Cells[0].Value = "CC/R";
					dataGridViewMode.Rows[6].Cells[0].Value = "CC/R";
					dataGridViewMode.Rows[3].Cells[1].Value = "Capacity(mAh)";
					dataGridViewMode.Rows[3].Cells[2].Value = "Energy(mWh)";

					dataGridViewMode.Rows[2].Cells[3].Value = "CH1_2";
					dataGridViewMode.Rows[3].Cells[3].Value = "STEP_Type";
					dataGridViewMode.Rows[4].Cells[3].Value = "CC/R";
					dataGridViewMode.Rows[5].Cells[3].Value = "CC/R";
					dataGridViewMode.Rows[6].Cells[3].Value = "CC/R";
					dataGridViewMode.Rows[3].Cells[4].Value = "Capacity(mAh)";
					dataGridViewMode.Rows[3].Cells[5].Value = "Energy(mWh)";

					dataGridViewMode.Rows[2].Cells[6].Value = "CH1_3";
					dataGridViewMode.Rows[3].Cells[6].Value = "STEP_Type";
					dataGridViewMode.Rows[4].Cells[6].Value = "CC/R";
					dataGridViewMode.Rows[5].Cells[6].Value = "CC/R";
					dataGridViewMode.Rows[6].Cells[6].Value = "CC/R";
					dataGridViewMode.Rows[3].Cells[7].Value = "Capacity(mAh)";
					dataGridViewMode.Rows[3].Cells[8].Value = "Energy(mWh)";
				}
				else
				{
					dataGridViewMode.RowCount = 5;

					dataGridViewMode.Rows[2].Cells[0].Value = "CH1_1";
					dataGridViewMode.Rows[3].Cells[0].Value = "CC/R";
					dataGridViewMode.Rows[4].Cells[0].Value = "Capacity(mAh)";
					dataGridViewMode.Rows[3].Cells[1].Value = "CC/R";
					dataGridViewMode.Rows[4].Cells[1].Value = "Energy(mWh)";

					dataGridViewMode.Rows[2].Cells[2].Value = "CH1_1";
					dataGridViewMode.Rows[3].Cells[2].Value = "CC/R";
					dataGridViewMode.Rows[4].Cells[2].Value = "Capacity(mAh)";
					dataGridViewMode.Rows[3].Cells[3].Value = "CC/R";
					dataGridViewMode.Rows[4].Cells[3].Value = "Energy(mWh)";

					dataGridViewMode.Rows[2].Cells[4].Value = "CH1_1";
					dataGridViewMode.Rows[3].Cells[4].Value = "CC/R";
					dataGridViewMode.Rows[4].Cells[4].Value = "Capacity(mAh)";
					dataGridViewMode.Rows[3].Cells[5].Value = "CC/R";
					dataGridViewMode.Rows[4].Cells[5].Value = "Energy(mWh)";
				}
			}
			else
			{
				// Cycle and step levels share this preview: horizontal lists cycle numbers down
				// column 0 with two columns per channel, vertical lists channels down column 0
				// with two columns per cycle.
				if (radioButtonH.Checked)
				{
					dataGridViewMode.RowCount = 9;

					dataGridViewMode.Rows[2].Cells[0].Value = "-";
					dataGridViewMode.Rows[3].Cells[0].Value = "CYCLE";
					dataGridViewMode.Rows[4].Cells[0].Value = "1";
					dataGridViewMode.Rows[5].Cells[0].Value = "2";
					dataGridViewMode.Rows[6].Cells[0].Value = "3";
					dataGridViewMode.Rows[7].Cells[0].Value = "4";
					dataGridViewMode.Rows[8].Cells[0].Value = "5";

					dataGridViewMode.Rows[2].Cells[1].Value = "CH1_1";
					dataGridViewMode.Rows[3].Cells[1].Value = "CHG-CAP(mAh)";
					dataGridViewMode.Rows[2].Cells[2].Value = "CH1_1";
					dataGridViewMode.Rows[3].Cells[2].Value = "DIS-CAP(mAh)";

					dataGridViewMode.Rows[2].Cells[3].Value = "CH1_2";
					dataGridViewMode.Rows[3].Cells[3].Value = "CHG-CAP(mAh)";
					dataGridViewMode.Rows[2].Cells[4].Value = "CH1_2";
					dataGridViewMode.Rows[3].Cells[4].Value = "DIS-CAP(mAh)";

					dataGridViewMode.Rows[2].Cells[5].Value = "CH1_3";
					dataGridViewMode.Rows[3].Cells[5].Value = "CHG-CAP(mAh)";
					dataGridViewMode.Rows[2].Cells[6].Value = "CH1_3";
					dataGridViewMode.Rows[3].Cells[6].Value = "DIS-CAP(mAh)";
				}
				else
				{
					dataGridViewMode.RowCount = 7;

					dataGridViewMode.Rows[2].Cells[0].Value = "-";
					dataGridViewMode.Rows[3].Cells[0].Value = "CH";
					dataGridViewMode.Rows[4].Cells[0].Value = "CH1_1";
					dataGridViewMode.Rows[5].Cells[0].Value = "CH1_2";
					dataGridViewMode.Rows[6].Cells[0].Value = "CH1_3";

					dataGridViewMode.Rows[2].Cells[1].Value = "1Cyc";
					dataGridViewMode.Rows[3].Cells[1].Value = "CHG-CAP(mAh)";
					dataGridViewMode.Rows[2].Cells[2].Value = "1Cyc";
					dataGridViewMode.Rows[3].Cells[2].Value = "DIS-CAP(mAh)";

					dataGridViewMode.Rows[2].Cells[3].Value = "1Cyc";
					dataGridViewMode.Rows[3].Cells[3].Value = "CHG-CAP(mAh)";
					dataGridViewMode.Rows[2].Cells[4].Value = "1Cyc";
					dataGridViewMode.Rows[3].Cells[4].Value = "DIS-CAP(mAh)";

					dataGridViewMode.Rows[2].Cells[5].Value = "1Cyc";
					dataGridViewMode.Rows[3].Cells[5].Value = "CHG-CAP(mAh)";
					dataGridViewMode.Rows[2].Cells[6].Value = "1Cyc";
					dataGridViewMode.Rows[3].Cells[6].Value = "DIS-CAP(mAh)";
				}
			}
		}

		private void btnSelectDir_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			if (fbd.ShowDialog() == DialogResult.OK)
			{
				txtDir.Text = fbd.SelectedPath;
				// Only the modal window keeps the chosen folder as its default; the config is
				// saved when the export starts.
				if (_isShowDialog)
				{
					_config.LgDefaultExportDir = txtDir.Text;
				}
			}
		}

		public void SetTask(List<LgExport.TaskParam> listTask, int nFrom, int nTo, int nInterval)
		{
			// Ignored when the list is empty or an export is running. A start below 1 becomes 1,
			// the file name box is seeded from the first task's test name, and the list is kept by
			// reference, so ResetMoveTask's changes to its items are seen by the caller too.
			if (listTask.Count <= 0) { return; }
			if (_isExporting) { return; }
			this._cycleFrom = nFrom;
			if (nFrom <= 0) { _cycleFrom = 1; }
			this._cycleTo = nTo;
			this._interval = nInterval;
			txtFileName.Text = listTask[0].TestName;
			_listTask = listTask;
		}

		/// <summary>
		/// True only while LgExportWnd_Load applies saved settings, so the cycle mode handlers do
		/// not write them back.
		/// </summary>
		private bool _isLoading = false;

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Validates name and folder, builds the target path, stores the checked fields and
			// options in the config, then hands the path to a worker thread; the controls stay
			// disabled until FinishExport.
			if (_isExporting) { return; }
			if (string.IsNullOrWhiteSpace(txtFileName.Text))
			{
				MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.fileName));
				return;
			}
			if (string.IsNullOrWhiteSpace(txtDir.Text))
			{
				MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.filePath));
				return;
			}
			string dir = txtDir.Text;
			// Trailing separators are trimmed so the joins below and the folder check see one
			// clean path.
			dir = dir.TrimEnd('\\').TrimEnd('/');

			DirectoryInfo dRoot = new DirectoryInfo(dir);
			// Creates the folder if it is missing; Create does nothing for an existing folder.
			dRoot.Create();
			if (!dRoot.Exists)
			{
				MessageBox.Show(Common.Resource.Resource.pathNotExist);
				return;
			}
			// The target is name_yy-MM-dd.xlsx in the chosen folder, so two exports with the same
			// name on the same day write the same file; a file already held open elsewhere is
			// refused below.
			dir = dir + "\\" + txtFileName.Text + "_" + DateTime.Now.ToString("yy-MM-dd") + ".xlsx";
			if (ValueValidate.IsFileUsed(dir))
			{
				MessageBox.Show(Common.Resource.Resource.fileIsUsed);
				return;
			}

			// As in radioButtonDataType_CheckedChanged, the list of the checked level is cleared
			// and refilled with the checked fields, which later fix the column order of the sheet.
			List<Common.Nda.Curve.AxisType> listType;
			if (radioButtonCycle.Checked)
			{
				_config.LgExportDataType = Common.Nda.Curve.DataType.Cycle;
				if (_config.ListLgExportCycle == null)
				{
					_config.ListLgExportCycle = new List<Common.Nda.Curve.AxisType>();
				}
				_config.ListLgExportCycle.Clear();
				listType = _config.ListLgExportCycle;
			}
			else if (radioButtonStep.Checked)
			{
				_config.LgExportDataType = Common.Nda.Curve.DataType.Step;
				if (_config.ListLgExportStep == null)
				{
					_config.ListLgExportStep = new List<Common.Nda.Curve.AxisType>();
				}
				_config.ListLgExportStep.Clear();
				listType = _config.ListLgExportStep;
			}
			else
			{
				_config.LgExportDataType = Common.Nda.Curve.DataType.Unit;
				if (_config.ListLgExportData == null)
				{
					_config.ListLgExportData = new List<Common.Nda.Curve.AxisType>();
				}
				_config.ListLgExportData.Clear();
				listType = _config.ListLgExportData;
			}

			foreach (NodeLg node in advTreeExportParam.Nodes)
			{
				if (node.T != (Common.Nda.Curve.AxisType)(10000) && node.Checked)
				{
					listType.Add(node.T);
				}
			}

			// The layout is stored in the config because the sheet writers read it from there
			// rather than from the radio buttons.
			_config.IsLgExportVertical = radioButtonV.Checked;
			// 保存配置
			if (IsShowDialog)
			{
				_config.LgExportAllLayer = checkBoxAllLayer.Checked;
			}
			// Both configs are persisted before the worker starts.
			_config.Save();
			_wndConfig.Save();
			// 开始任务
			_isExporting = true;
			SetEnable(false);
			UpdateProgress(0);
			circularProgress1.Visible = true;
			// A background thread, so it does not keep the process alive; the target path is
			// passed as the thread's start argument.
			Thread th = new Thread(RunExportThread);
			th.IsBackground = true;
			th.Start(dir);
		}

		/// <summary>
		/// Last value shown by the progress control; UpdateExportProgress compares against it to
		/// skip needless Invoke calls.
		/// </summary>
		private int _progress = 0;

		private void RunExportThread(object objFilePath)
		{
			try
			{
				// Worker thread body. Errors are only logged; the finally block always clears
				// _isExporting and schedules FinishExport, so the window is re-enabled even after
				// a failure.
				string filePath = (string)objFilePath;
				//被导出的数据大小经常比较大，所以提示超过很长时间的
				using (new FuncTime(string.Format("导出文件{0}", filePath), 10, true))
				{
					ExportExcel(filePath);
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
			finally
			{
				_isExporting = false;
				OnFinishExport();
			}
		}

		private void OnFinishExport()
		{
			try
			{
				// Runs on the worker thread and gives up when the form is disposed or has no
				// handle, since Invoke needs one; Invoke blocks until FinishExport has run on the
				// UI thread.
				if (this.IsDisposed) { return; }
				if (!this.IsHandleCreated) { return; }
				DelegateFinishExport Start = new DelegateFinishExport(FinishExport);
				this.Invoke(Start, new object());
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		private delegate void DelegateFinishExport(object obj);

		private void FinishExport(object obj)
		{
			// Shows 100 and re-enables the controls; a non-modal window is hidden, while a modal
			// one is closed, which reaches LgExportWnd_FormClosing with _isExporting already
			// false, so no confirmation is asked.
			UpdateProgress(100);
			circularProgress1.Visible = false;
			SetEnable(true);
			if (!IsShowDialog)
			{
				this.Hide();
				return;
			}
			this.Close();
		}

		private void SetEnable(bool bEnable)
		{
			// Text boxes become read-only instead of disabled; the cycle mode buttons and the
			// all-layer box are left as they are.
			txtFileName.ReadOnly = !bEnable;
			txtDir.ReadOnly = !bEnable;
			btnSelectDir.Enabled = bEnable;
			radioButtonCycle.Enabled = bEnable;
			radioButtonStep.Enabled = bEnable;
			radioButtonDetail.Enabled = bEnable;
			advTreeExportParam.Enabled = bEnable;
			radioButtonH.Enabled = bEnable;
			radioButtonV.Enabled = bEnable;
			btnOK.Enabled = bEnable;
		}

		private void UpdateProgress(object obj)
		{
			try
			{
				// Callable from any thread: marshals the value to OnUpdateProgress on the UI
				// thread through Invoke, and the boxed int is unboxed by the delegate call.
				if (this.IsDisposed) { return; }
				if (!this.IsHandleCreated) { return; }
				DelegateUpdateProgress Start = new DelegateUpdateProgress(OnUpdateProgress);
				this.Invoke(Start, obj);
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		private delegate void DelegateUpdateProgress(int nProgress);

		private void OnUpdateProgress(int nProgress)
		{
			try
			{
				// Clamps to 0..100 before setting the control, e.g. 120 shows 100.
				if (nProgress > 100) { nProgress = 100; }
				if (nProgress < 0) { nProgress = 0; }
				_progress = nProgress;
				circularProgress1.Value = nProgress;
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		private void UpdateExportProgress(int nCurr, int nTotal)
		{
			// Scales to at most 99 so only FinishExport shows 100. Example: row 50 of 200 gives 50
			// * 99 / 200 = 24; the UI is touched only when the value changes, and nTotal must not
			// be 0.
			int newProgress = nCurr * 99 / nTotal;
			if (newProgress == _progress) { return; }
			_progress = newProgress;
			UpdateProgress(newProgress);
		}

		private void ExportExcel(string strPath)
		{
			try
			{
				// 1.不要勿少需要的信息: 文件名|记录计数
				// 2.读取MySql对应的NDC文件句柄字典
				_dicNdcFile = OpenAllNdcFile();

				// 3.准备sheet页
				//============================================================
				string company = string.Format("BTSClient {0}({1})(R3)", this.ProductVersion.ToString(), "2021.07.02");
				// Opens the data files, then builds a workbook with one sheet per exported level
				// and saves it. The rows are written by SheetData_OnWriteSheet during SaveExcel,
				// so the files in _dicNdcFile must stay open until saving ends; errors are logged
				// and rethrown to RunExportThread.
				string strTitle = string.Format("{0} Report", _sysConfig.sysSet.StartModee);
				XSSFWorkbook workbook = _btsExcel.CreateWorkBook(company, strTitle, NPOI.SS.UserModel.HorizontalAlignment.Right);
				// All three levels go into one workbook only for the modal window with the
				// all-layer option, at sheet indexes 0, 1 and 2.
				if (IsShowDialog && _config.LgExportAllLayer)
				{
					// 第0页 循环层
					string strSheetName = GetSheetName(Common.Nda.Curve.DataType.Cycle);
					CreateSheet(workbook, strSheetName, 0);
					// 第1页 工步层
					strSheetName = GetSheetName(Common.Nda.Curve.DataType.Step);
					CreateSheet(workbook, strSheetName, 1);
					// 第2页 记录层
					strSheetName = GetSheetName(Common.Nda.Curve.DataType.Unit);
					CreateSheet(workbook, strSheetName, 2);
				}
				else
				{
					string strSheetName = GetSheetName(_config.LgExportDataType);
					// A single sheet gets index 0, 1 or 2 by level, the index
					// SheetData_OnWriteSheet switches on.
					CreateSheet(workbook, strSheetName, _config.LgExportDataType == Common.Nda.Curve.DataType.Cycle ? 0 : (_config.LgExportDataType == Common.Nda.Curve.DataType.Step ? 1 : 2));
				}

				_btsExcel.SaveExcel(workbook, strPath);

				// Horizontal detail exports are split across workbooks: when the longest channel
				// has more records than ExcelMaxRow, extra files with the index appended to the
				// name get sheet index 2 + i, so ExportDetialData starts at record i *
				// ExcelMaxRow. Example: a limit of 1,000,000 and 2,500,000 records gives i = 1 and
				// 2, three files in all.
				if (_config.LgExportDataType == Common.Nda.Curve.DataType.Unit && !_config.IsLgExportVertical)
				{
					uint nMaxRow = 0;
					foreach (KeyValuePair<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>> kv in _dicNdcFile)
					{
						if (kv.Value.Item1.DataCount() > nMaxRow)
						{
							nMaxRow = kv.Value.Item1.DataCount();
						}
					}
					if (nMaxRow > _sysConfig.SysDA.ExcelMaxRow)
					{
						for (int i = 1; i * _sysConfig.SysDA.ExcelMaxRow < nMaxRow; ++i)
						{
							string strSavePath = string.Format("{0}\\{1}_{2}.{3}",
								Path.GetDirectoryName(strPath),
								Path.GetFileNameWithoutExtension(strPath),
								i,
								Path.GetExtension(strPath));
							workbook = _btsExcel.CreateWorkBook(company, strTitle, NPOI.SS.UserModel.HorizontalAlignment.Right);
							string strSheetName = GetSheetName(Common.Nda.Curve.DataType.Unit);
							CreateSheet(workbook, strSheetName, 2 + i);
							_btsExcel.SaveExcel(workbook, strSavePath);
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
				throw ex;
			}
			finally
			{
				// Closes every opened file, also after a failed save, and empties the map so the
				// next export starts clean.
				foreach (KeyValuePair<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>> kv in _dicNdcFile)
				{
					kv.Value.Item1.CloseFile();
				}
				_dicNdcFile.Clear();
			}
		}

		/// <summary>
		/// 取得sheet名
		/// </summary>
		private string GetSheetName(Common.Nda.Curve.DataType t)
		{
			// Non-modal exports name the sheet after the first task's test name; the modal window
			// uses a fixed name per level. _listTask must not be empty.
			string strName = _listTask[0].TestName;
			if (this.IsShowDialog)
			{
				if (t == Common.Nda.Curve.DataType.Unit)
				{
					strName = "Detail";
				}
				else if (t == Common.Nda.Curve.DataType.Step)
				{
					strName = "Step";
				}
				else if (t == Common.Nda.Curve.DataType.Cycle)
				{
					strName = "Cycle";
				}
			}
			return strName;
		}

		/// <summary>
		/// 取得样式
		/// </summary>
		/// <param name="u"></param>
		/// <returns></returns>
		private uint GetStyle(Unit.UnitIndex u)
		{
			// Takes the digit count configured for the unit and returns the matching number style
			// from the shared BtsExcel.
			return _btsExcel.GetStyle(_sysConfig.SysUnit.GetRadio(u));
		}

		/// <summary>
		/// 创建Sheet页
		/// </summary>
		private void CreateSheet(XSSFWorkbook workbook, string strSheetName, int nSheetIndex = 0)
		{
			// Sets column widths for the configured level and layout, then hooks
			// SheetData_OnWriteSheet to the sheet data so rows are written when the workbook is
			// saved. The widths depend on _config.LgExportDataType and the layout, not on
			// nSheetIndex.
			XSSFSheet sheet = _btsExcel.CreateSheet(workbook, strSheetName, nSheetIndex, true);
			if (_config.LgExportDataType == Common.Nda.Curve.DataType.Unit)
			{
				if (_config.IsLgExportVertical)
				{
					// Vertical detail repeats the field widths without separator columns until at
					// least 1000 columns are covered: 5 fields take 200 repetitions, 3 fields stop
					// at 1002 columns.
					int nColIndex = 0;
					for (int i = 0; i < 1000; ++i)
					{
						foreach (Common.Nda.Curve.AxisType t in _config.ListLgExportData)
						{
							SetColWidth(sheet, nColIndex++, GetLgDataWidth(t));
						}
						if (nColIndex >= 1000) { break; }
					}
				}
				else
				{
					// Each channel block starts with an unsized step type column followed by its
					// fields, matching WriteSheetDetailDataTitle.
					int nColIndex = 0;
					for (int i = 0; i < _listTask.Count; ++i)
					{
						if (!_config.IsLgExportVertical)
						{
							nColIndex++;
						}
						foreach (Common.Nda.Curve.AxisType t in _config.ListLgExportData)
						{
							SetColWidth(sheet, nColIndex++, GetLgDataWidth(t));
						}
					}
				}
			}
			else
			{
				// Cycle and step sheets keep column 0 for labels; vertical layouts size 100 field
				// blocks, horizontal ones one block per channel.
				int nColIndex = 1;
				if (_config.IsLgExportVertical)
				{
					for (int i = 0; i < 100; ++i)
					{
						SetSheetCycleWidth(sheet, ref nColIndex);
					}
				}
				else
				{
					for (int i = 0; i < _listTask.Count; ++i)
					{
						SetSheetCycleWidth(sheet, ref nColIndex);
					}
				}
			}
			sheet.GetCTWorksheet().sheetData.OnWriteSheet += new NPOI.OpenXmlFormats.Spreadsheet.CT_SheetData.WriteSheetEventHandle(SheetData_OnWriteSheet);
		}

		/// <summary>
		/// 打开所有任务涉及的NDC文件
		/// </summary>
		private Dictionary<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>> OpenAllNdcFile()
		{
			// Opens one data file set per task, keyed by Chl. Tasks whose test ID resolves to 0 or
			// whose file fails to open are logged and skipped, so every user checks the key first;
			// a later task with the same Chl replaces an earlier entry.
			Dictionary<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>> dicRet = new Dictionary<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>>();

			foreach (LgExport.TaskParam item in _listTask)
			{
				uint nTestID = 0;
				// The modal window uses the task's own test ID, or the channel's current test when
				// it has none; the non-modal one finds the test by channel and test name and then
				// follows any move of that test.
				if (_isShowDialog)
				{
					nTestID = item.TestID;
					if (nTestID == 0)
					{
						nTestID = Common.MySql.GetCurrTestID(_svrIP, (byte)item.DeviceType, item.DevID, (int)item.UnitID, item.ChlID);
					}
				}
				else
				{
					nTestID = Common.MySql.GetLgTestIDByRemark(_svrIP, item.DeviceType, item.DevID, (int)item.UnitID, item.ChlID, item.TestName);
					ResetMoveTask(item, ref nTestID);
				}
				if (nTestID == 0)
				{
					Common.LogFile.LogErr(string.Format("通道{0}获取测试ID为0", item.ToString()));
					continue;
				}
				Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile();
				// The main file path comes from the database for this channel and test.
				ndcFile.FilePathMain = Common.MySql.GetNdcPath(_svrIP, (byte)item.DeviceType, item.DevID, (int)item.UnitID, item.ChlID, nTestID);

				var chl = new Channel();
				chl.SvrIP = _svrIP; chl.DevType = (Common.DevType.type)item.DeviceType; chl.DevID = item.DevID; chl.UnitID = item.UnitID; chl.ChlID = item.ChlID;
				// Each segment of the test held on other channels gets its own file object with
				// its aux channels and the Item2 value, attached to the main file's
				// ListMoveNdcFile. Only segments on the loopback server get a path; others are
				// logged and still added with an empty path.
				foreach (var v in Common.MySql.GetMoveChl(chl, nTestID))
				{
					var c = v.Item1;
					var ndcFile1 = new Common.Ndc.NdcFile();
					if (c.SvrIP == "127.0.0.1")
					{
						ndcFile1.FilePathMain = Common.MySql.GetNdcPath(c.SvrIP, (byte)c.DevType, c.DevID, c.UnitID, c.ChlID, c.TestID);
                    }
                    else
                    {
						LogFile.LogErr(string.Format("暂不支持非127.0.0.1服务器数据导出"));
					}
					if (string.IsNullOrWhiteSpace(ndcFile1.FilePathMain))
					{
						LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", c, c.TestID));
					}
					var auxChls = Common.MySql.GetAuxChls(c.SvrIP, c, c.TestID);
					ndcFile.ListMoveNdcFile.Add(new Tuple<Common.Ndc.NdcFile, uint, List<Common.AuxChl>>(ndcFile1, v.Item2, auxChls));
				}
				// OpenFile runs once on the main file after its segments are attached; on failure
				// the file is closed and the task skipped.
				if (!ndcFile.OpenFile(true))
				{
					ndcFile.CloseFile();
					Common.LogFile.LogErr(string.Format("{0}_{1}_{2}打开NDC文件失败", item.DeviceType, item, nTestID));
					continue;
				}

				ExportDataTestInfo testInfo = new ExportDataTestInfo();
				testInfo.DevType = item.DeviceType;
				// The battery mass feeds the density columns, and the barcode the barcode column.
				testInfo.BatteryMass = Common.MySql.GetBatteryMass(_svrIP, item.DeviceType, item.DevID, (int)item.UnitID, item.ChlID, nTestID);
				testInfo.Barcode = Common.MySql.GetBarcode(_svrIP, (byte)item.DeviceType, item.DevID, (int)item.UnitID, item.ChlID, nTestID);
				dicRet[item.Chl] = new Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>(ndcFile, testInfo);
			}

			return dicRet;
		}

		private void ResetMoveTask(LgExport.TaskParam item, ref uint nTestID)
		{
			// When this channel's test appears in the move table, it follows the most recent move
			// sharing its first_test_index and rewrites the task's device type and Chl key and the
			// test ID passed by ref. The task object itself changes, so the rest of the export
			// keys this channel by the destination Chl.
			string sql = "select * from h_bts_step_move where dev_uid = " + ValueValidate.MakeDevUid((byte)item.DeviceType, item.DevID) + " and unit_id = " + item.UnitID + " and chl_id = " + item.ChlID + " and test_id =" + nTestID;
			DataView dv = MySqlHelper.Execute(_svrIP, sql);
			if (dv.Count > 0)
			{
				//如果又被迁走了
				sql = "SELECT * FROM h_bts_step_move WHERE first_test_index = " + Sql.ParseStr(dv, 0, "first_test_index") + " ORDER BY move_time DESC LIMIT 1;";
				dv = MySqlHelper.Execute(_svrIP, sql);
				if (dv.Count > 0)
				{
					string strOrigin = string.Format("{0}_{1}_{2}", item.DeviceType, item.Chl, nTestID);
					uint moveDevUid = Sql.ParseUInt32(dv, 0, "move_dev_uid");
					item.DeviceType = (DevType.type)ValueValidate.GetDevTypeFromDevUid(moveDevUid);
					ushort nDevID = ValueValidate.GetDevIDFromDevUid(moveDevUid);
					uint nUnitID = Sql.ParseUInt32(dv, 0, "move_unit_id");
					uint nChlID = Sql.ParseUInt32(dv, 0, "move_chl_id");
					// The new key is built from the destination's device, unit and channel IDs;
					// the task's UnitID and ChlID used in the sheet labels are not changed.
					item.Chl = string.Format("{0}_{1}_{2}", nDevID, nUnitID, nChlID);
					nTestID = Sql.ParseUInt32(dv, 0, "move_test_id");
					LogFile.LogErr(string.Format("测试{0}迁移到{1}-{2}-{3}", strOrigin, item.DeviceType, item.Chl, nTestID));
				}
			}
		}

		private void SheetData_OnWriteSheet(object sender, NPOI.OpenXmlFormats.Spreadsheet.CT_SheetData.EventWriteSheet e)
		{
			// Called once per sheet while the workbook is written. Every sheet starts with the
			// test name row, then the sheet index picks the writer: 0 cycles, 1 steps, 2 and above
			// detail, where indexes above 2 are the split workbooks' row blocks.
			WriteSheetTestName(e.stream);
			if (e.SheetIndex == 0)
			{ // 第0页 循环层
				ExportCycleData(_dicNdcFile, e.stream, e.Sheet as XSSFSheet);
				return;
			}
			else if (e.SheetIndex == 1)
			{
				ExportStepData(_dicNdcFile, e.stream, e.Sheet as XSSFSheet);
				return;
			}
			// 第2页 记录层
			if (_config.IsLgExportVertical)
			{
				// Vertical detail writes one section per channel; horizontal detail places
				// channels side by side and uses the sheet index to choose its block of rows.
				ExportDetailDataV(_dicNdcFile, e.stream, e.Sheet as XSSFSheet);
			}
			else
			{
				ExportDetialData(_dicNdcFile, e.stream, (int)e.SheetIndex, e.Sheet as XSSFSheet);
			}
		}

		/// <summary>
		/// 导出循环层数据
		/// </summary>
		/// <param name="dicNdcFile"></param>
		/// <param name="sw"></param>
		private void ExportCycleData(Dictionary<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>> dicNdcFile, StreamWriter sw, XSSFSheet sheet)
		{
			// Computes cycle statistics for every open channel with the window's cycle mode and
			// step filters, then writes two header rows and the data rows. Vertical puts one
			// channel per row with a field block per cycle; horizontal puts one cycle per row with
			// a field block per channel.
			Dictionary<string, ExportDataItem> dicAllCycle = new Dictionary<string, ExportDataItem>();
			using (new FuncTime(string.Format("加载循环层数据", 0), 10, false))
			{
				foreach (KeyValuePair<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>> kv in dicNdcFile)
				{
					ExportDataItem exportDataItem = new ExportDataItem();
					Common.Ndc.NdcFile.CycleStatisticsCnd e = new Common.Ndc.NdcFile.CycleStatisticsCnd();
					e.CycleMode.CycleMode = _wndConfig.LGCycleMode;
					e.CCStep = _wndConfig.LGCCModeChecked;
					e.DCStep = _wndConfig.LGDCModeChecked;
					e.RestStep = _wndConfig.LGRestModeChecked;
					e.EndTemp = true;
					exportDataItem.ListCycle = kv.Value.Item1.CycleStatisticsEx(e);
					exportDataItem.TestInfo = kv.Value.Item2;
					dicAllCycle[kv.Key] = exportDataItem;
				}
			}
			int nColCountEachChl = _config.ListLgExportCycle.Count;
			// Headers start at row 7; row 0 is written by WriteSheetTestName and the rows between
			// are not written here.
			int nRowIndex = 7;

			// 头部title
			// 先计算每个通道有多少循环数
			int nMaxCycleEachChl = 0;
			// The longest channel sets the number of cycle blocks or rows; shorter channels get
			// empty blocks.
			foreach (KeyValuePair<string, ExportDataItem> kv in dicAllCycle)
			{
				if (kv.Value.ListCycle.Count > nMaxCycleEachChl)
				{
					nMaxCycleEachChl = kv.Value.ListCycle.Count;
				}
			}
			// 循环号
			int nColIndex = 0;
			_btsExcel.AddRowHead(sw, nRowIndex, 0);
			if (_config.IsLgExportVertical)
			{
				nColIndex = 0;
				NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cdCh = _btsExcel.GetCellValue("-");
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cdCh.v, cdCh.t, cdCh.s);
				// Example: from 2 to 10 with interval 3 and 20 cycles visits indexes 1, 4 and 7,
				// labelled 2Cyc, 5Cyc and 8Cyc.
				for (int i = _cycleFrom - 1; i < Math.Min(nMaxCycleEachChl, _cycleTo); i += (int)_interval)
				{
					cdCh = _btsExcel.GetCellValue(string.Format("{0}Cyc", i + 1));
					// The label is repeated over the block's field columns so every column carries
					// it.
					for (int j = 0; j < nColCountEachChl; ++j)
					{
						_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cdCh.v, cdCh.t, cdCh.s);
					}
				}
			}
			else
			{
				nColIndex = 0;
				NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cdCh = _btsExcel.GetCellValue("-");
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cdCh.v, cdCh.t, cdCh.s);
				for (int i = 0; i < _listTask.Count; ++i)
				{
					// Channel labels are built from UnitID and ChlID, one per task in _listTask
					// order.
					cdCh = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", _listTask[i].UnitID, _listTask[i].ChlID));
					for (int j = 0; j < nColCountEachChl; ++j)
					{
						_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cdCh.v, cdCh.t, cdCh.s);
					}
				}
			}
			_btsExcel.AddRowTail(sw);
			nRowIndex++;

			// 第二行title
			nColIndex = 0;
			_btsExcel.AddRowHead(sw, nRowIndex, 0);
			// 第1列
			if (_config.IsLgExportVertical)
			{
				NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cd = _btsExcel.GetCellValue(string.Format("CH"));
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, cd.s);
				for (int i = _cycleFrom - 1; i < Math.Min(nMaxCycleEachChl, _cycleTo); i += (int)_interval)
				{
					// Writes one block of field headers for each exported cycle, keeping header
					// and data columns aligned.
					WriteSheetCycleTitle(sw, ref nRowIndex, ref nColIndex, sheet, _config.ListLgExportCycle);
				}
			}
			else
			{
				NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cd = _btsExcel.GetCellValue(string.Format("CYCLE"));
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, cd.s);
				for (int i = 0; i < _listTask.Count; ++i)
				{
					WriteSheetCycleTitle(sw, ref nRowIndex, ref nColIndex, sheet, _config.ListLgExportCycle);
				}
			}
			_btsExcel.AddRowTail(sw);
			nRowIndex++;

			int nTotalCycleCount = _listTask.Count * nMaxCycleEachChl;
			int nCountProgress = 0;
			// 导出数据项
			if (_config.IsLgExportVertical)
			{
				// One row per task, including tasks without open data, which keep only their label
				// cell.
				foreach (LgExport.TaskParam chl in _listTask)
				{
					_btsExcel.AddRowHead(sw, nRowIndex, 0);
					nColIndex = 0;
					// 第1列
					NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cdChl = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", chl.UnitID, chl.ChlID));
					_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cdChl.v, cdChl.t, cdChl.s);

					// 其它列
					if (dicAllCycle.ContainsKey(chl.Chl))
					{
						List<Common.Nda.Curve.CycleParam> listCycle = dicAllCycle[chl.Chl].ListCycle;
						for (int nCycleIndex = _cycleFrom - 1; nCycleIndex < Math.Min(nMaxCycleEachChl, _cycleTo); nCycleIndex += (int)_interval)
						{
							int nProgress = nCountProgress * 100 / nTotalCycleCount;
							UpdateProgress(nProgress);

							// A channel with fewer cycles skips the whole block so later cycles
							// stay in their columns.
							if (listCycle.Count <= nCycleIndex)
							{
								nColIndex += nColCountEachChl;
								continue;
							}
							Common.Nda.Curve.CycleParam cycle = listCycle[nCycleIndex];
							WriteSheetCycleData(sw, nRowIndex, ref nColIndex, cycle, dicAllCycle[chl.Chl].TestInfo.BatteryMass, dicAllCycle[chl.Chl].TestInfo.Barcode);
						}
					}

					_btsExcel.AddRowTail(sw);
					nRowIndex++;
				}
			}
			else
			{
				// Column 0 holds the 1-based cycle number, followed by one block per task.
				for (int nCycleIndex = _cycleFrom - 1; nCycleIndex < Math.Min(nMaxCycleEachChl, _cycleTo); nCycleIndex += (int)_interval)
				{
					_btsExcel.AddRowHead(sw, nRowIndex, 0);
					nColIndex = 0;
					{
						NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cdCycle = _btsExcel.GetCellValue((double)(nCycleIndex + 1));
						_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cdCycle.v, cdCycle.t, cdCycle.s);
					}
					foreach (LgExport.TaskParam chl in _listTask)
					{
						int nProgress = nCountProgress * 100 / nTotalCycleCount;
						UpdateProgress(nProgress);

						// A task without data keeps an empty block so the following channels stay
						// in their columns.
						if (dicAllCycle.ContainsKey(chl.Chl))
						{
							List<Common.Nda.Curve.CycleParam> listCycle = dicAllCycle[chl.Chl].ListCycle;
							if (listCycle.Count <= nCycleIndex)
							{
								nColIndex += nColCountEachChl;
								continue;
							}
							Common.Nda.Curve.CycleParam cycle = listCycle[nCycleIndex];
							WriteSheetCycleData(sw, nRowIndex, ref nColIndex, cycle, dicAllCycle[chl.Chl].TestInfo.BatteryMass, dicAllCycle[chl.Chl].TestInfo.Barcode);
						}
						else
						{
							// 没有的话我们照样保留格式，确保每一列都正确
							nColIndex += nColCountEachChl;
						}
					}
					_btsExcel.AddRowTail(sw);
					nRowIndex++;
				}
			}
		}

		/// <summary>
		/// 设置行的宽度
		/// </summary>
		/// <param name="nFromRow"></param>
		private void SetSheetCycleWidth(XSSFSheet sheet, ref int nColIndex)
		{
			// Sets one field block's widths and advances nColIndex; the step level uses the step
			// field list, every other level the cycle list.
			if (_config.LgExportDataType == Common.Nda.Curve.DataType.Step)
			{
				foreach (Common.Nda.Curve.AxisType c in _config.ListLgExportStep)
				{
					SetColWidth(sheet, nColIndex++, GetLgCycleWidth(c));
				}
			}
			else
			{
				foreach (Common.Nda.Curve.AxisType c in _config.ListLgExportCycle)
				{
					SetColWidth(sheet, nColIndex++, GetLgCycleWidth(c));
				}
			}
		}

		private int GetLgCycleWidth(Common.Nda.Curve.AxisType t)
		{
			// Width in characters for a cycle or step field, 10 when not listed; SetColWidth
			// converts it to .xlsx units.
			int nWidth = 10;
			if (t == Common.Nda.Curve.AxisType.ATCCap) { nWidth = 12; }
			else if (t == Common.Nda.Curve.AxisType.ATDCap) { nWidth = 12; }
			else if (t == Common.Nda.Curve.AxisType.ATCEng) { nWidth = 12; }
			else if (t == Common.Nda.Curve.AxisType.ATDEng) { nWidth = 12; }
			else if (t == Common.Nda.Curve.AxisType.ATTotalCCap) { nWidth = 17; }
			else if (t == Common.Nda.Curve.AxisType.ATTotalDCap) { nWidth = 17; }
			else if (t == Common.Nda.Curve.AxisType.ATTotalCEng) { nWidth = 17; }
			else if (t == Common.Nda.Curve.AxisType.ATTotalDEng) { nWidth = 17; }
			else if (t == Common.Nda.Curve.AxisType.ATChgStartVolt) { nWidth = 17; }
			else if (t == Common.Nda.Curve.AxisType.ATDChgStartVolt) { nWidth = 17; }
			else if (t == Common.Nda.Curve.AxisType.ATChgEndVolt) { nWidth = 16; }
			else if (t == Common.Nda.Curve.AxisType.ATDChgEndVolt) { nWidth = 16; }
			else if (t == Common.Nda.Curve.AxisType.ATChgTime) { nWidth = 13; }
			else if (t == Common.Nda.Curve.AxisType.ATDChgTime) { nWidth = 13; }
			else if (t == Common.Nda.Curve.AxisType.ATTotalTime) { nWidth = 13; }
            else if (t == Common.Nda.Curve.AxisType.ATChgAvgVolt) { nWidth = 16; }
			else if (t == Common.Nda.Curve.AxisType.ATDChgAvgVolt) { nWidth = 16; }
			else if (t == Common.Nda.Curve.AxisType.ATChgEndCurr) { nWidth = 16; }
			else if (t == Common.Nda.Curve.AxisType.ATDChgEndCurr) { nWidth = 16; }
			else if (t == Common.Nda.Curve.AxisType.ATTimeEnd) { nWidth = 16; }
			else if (t == Common.Nda.Curve.AxisType.ATCycleChgDChgDff) { nWidth = 20; }
			else if (t == Common.Nda.Curve.AxisType.ATCycleChgDensity) { nWidth = 22; }
			else if (t == Common.Nda.Curve.AxisType.ATCycleDChgDensity) { nWidth = 22; }
			else if (t == Common.Nda.Curve.AxisType.ATBarCode) { nWidth = 14; }

			return nWidth;
		}

		private void WriteSheetCycleTitle(StreamWriter sw, ref int nRowIndex, ref int nColIndex, XSSFSheet sheet, List<Common.Nda.Curve.AxisType> listExportData)
		{
			// Writes one header cell per field with the unit string configured for that field's
			// unit type. An unknown field is logged and its column left empty, keeping later
			// columns in line with the data writers, which skip the same way.
			foreach (Common.Nda.Curve.AxisType t in listExportData)
			{
				string strUnit = _sysConfig.SysUnit.GetUnitStr(Common.Nda.Curve.UnitType(t));
				NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cd;
				if (t == Common.Nda.Curve.AxisType.ATCCap)
				{
					cd = _btsExcel.GetCellValue(string.Format("CHG-CAP({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDCap)
				{
					cd = _btsExcel.GetCellValue(string.Format("DIS-CAP({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATCEng)
				{
					cd = _btsExcel.GetCellValue(string.Format("CHG_Eng({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDEng)
				{
					cd = _btsExcel.GetCellValue(string.Format("DIS_Eng({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATTotalCCap)
				{
					cd = _btsExcel.GetCellValue(string.Format("CHG-CAP-TOTAL({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATTotalDCap)
				{
					cd = _btsExcel.GetCellValue(string.Format("DIS-CAP-TOTAL({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATTotalCEng)
				{
					cd = _btsExcel.GetCellValue(string.Format("CHG_Eng_TOTAL({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATTotalDEng)
				{
					cd = _btsExcel.GetCellValue(string.Format("DIS_Eng_TOTAL({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATChgStartVolt)
				{
					cd = _btsExcel.GetCellValue(string.Format("CHG_StartVolt({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDChgStartVolt)
				{
					cd = _btsExcel.GetCellValue(string.Format("DIS_StartVolt({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATChgEndVolt)
				{
					cd = _btsExcel.GetCellValue(string.Format("CHG-EndVolt({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDChgEndVolt)
				{
					cd = _btsExcel.GetCellValue(string.Format("DIS-EndVolt({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATChgTime)
				{
					cd = _btsExcel.GetCellValue(string.Format("CHG-Time({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATTotalTime)
				{
					cd = _btsExcel.GetCellValue(string.Format("TotalTime({0})", strUnit));
				}
                else if (t == Common.Nda.Curve.AxisType.ATDChgTime)
				{
					cd = _btsExcel.GetCellValue(string.Format("DIS-Time({0})", strUnit));
				}
                else if (t == Common.Nda.Curve.AxisType.ATTime)
                {
                    cd = _btsExcel.GetCellValue(string.Format("Time({0})", strUnit));
                }
				else if (t == Common.Nda.Curve.AxisType.ATChgAvgVolt)
				{
					cd = _btsExcel.GetCellValue(string.Format("CHG-AvgVolt({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDChgAvgVolt)
				{
					cd = _btsExcel.GetCellValue(string.Format("DIS-AvgVolt({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATChgEndCurr)
				{
					cd = _btsExcel.GetCellValue(string.Format("CHG-EndCurr({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDChgEndCurr)
				{
					cd = _btsExcel.GetCellValue(string.Format("DIS-EndCurr({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATTimeEnd)
				{
					cd = _btsExcel.GetCellValue(string.Format("EndTemp({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATCycleChgDChgDff)
				{
					cd = _btsExcel.GetCellValue(string.Format("CHG-DISEfficiency(%)"));
				}
				else if (t == Common.Nda.Curve.AxisType.ATCycleChgDensity)
				{
					cd = _btsExcel.GetCellValue(string.Format("CHG-CapDensity({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATCycleDChgDensity)
				{
					cd = _btsExcel.GetCellValue(string.Format("DIS-CapDensity({0})", strUnit));
				}
				else if (t == Common.Nda.Curve.AxisType.ATBarCode)
				{
					cd = _btsExcel.GetCellValue(string.Format("Barcode"));
				}
				else
				{
					LogFile.LogErr(string.Format("暂不支持的类型:{0}", t));
					nColIndex++;
					continue;
				}
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, cd.s);
			}
		}

		private void SetColWidth(XSSFSheet sheet, int nColIndex, int nWidth)
		{
			// Columns from 16384 on, the .xlsx limit, and a null sheet are ignored; widths are in
			// 1/256 of a character, so 12 becomes 3072.
			if (nColIndex >= 1024 * 16) { return; }
			if (sheet == null) { return; }
			sheet.SetColumnWidth(nColIndex, nWidth * 256);
		}

		private void WriteSheetCycleData(StreamWriter sw, int nRowIndex, ref int nColIndex, Common.Nda.Curve.CycleParam cycle, double dBatteryMass, string strBarcode)
		{
			// Writes one cell per field in ListLgExportCycle order; each raw value is converted to
			// its display unit and rounded to the unit's digit setting, which also picks the cell
			// style.
			foreach (Common.Nda.Curve.AxisType t in _config.ListLgExportCycle)
			{
				Unit.UnitIndex u = _sysConfig.SysUnit.GetUnitIndex(Common.Nda.Curve.UnitType(t));
				uint nStyle = GetStyle(u);
				string strFormat = _sysConfig.SysUnit.GetRadioStr(u);
				NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cd;
				if (t == Common.Nda.Curve.AxisType.ATCCap)
				{

					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.CCap, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDCap)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.DCap, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATCEng)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.CEng, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDEng)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.DEng, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATChgStartVolt)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.ChgStartVolt, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDChgStartVolt)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.DChgStartVolt, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATChgEndVolt)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.ChgEndVolt, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDChgEndVolt)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.DChgEndVolt, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATChgTime)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.ChgTime, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDChgTime)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.DChgTime, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATChgAvgVolt)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.ChgAvgVolt, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDChgAvgVolt)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.DisAvgVolt, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATChgEndCurr)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.ChgEndCurr, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDChgEndCurr)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.DChgEndCurr, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATTotalTime)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.TotalTime, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATTimeEnd)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(cycle.EndTemp, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATCycleChgDChgDff)
				{
					// Efficiency is always written with 2 digits and a 2-digit style, whatever the
					// unit settings say.
					nStyle = _btsExcel.GetStyle(2);
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(cycle.ChgDchgDff, "2"));
				}
				else if (t == Common.Nda.Curve.AxisType.ATCycleChgDensity)
				{
					// 单位及样式
					u = Unit.UnitIndex.CurIndex;
					// Density uses the capacity in the current-based unit and the mass in the
					// weight unit, with the digit count of the density setting.
					Unit.UnitIndex weightIndex = Unit.UnitIndex.WeightIndex;
					int nDigit = _sysConfig.SysUnit.GetRadio(Unit.type.CycleChgDensity);
					nStyle = _btsExcel.GetStyle(nDigit);
					strFormat = nDigit.ToString();

					// Example: a capacity shown as 2 times 3600 over a mass shown as 10 gives 720,
					// then converted to the density unit; a mass of 0.000001 or less writes 0.
					if (dBatteryMass > 0.000001)
					{
						// Capacity(Ah) = I(μA) * T(s)/3600
						// Mass (g)或cm2处理,cap/mass/area
						double dCycleCap = SystemUnit.ToDisplayValue(cycle.CCap, u) * 3600 / SystemUnit.ToDisplayValue(dBatteryMass, weightIndex);
						dCycleCap = _sysConfig.SysUnit.ToDisplayValue(dCycleCap, Unit.type.CycleChgDensity);
						cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(dCycleCap, strFormat));
					}
					else
					{
						cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(0, strFormat));
					}
				}
				else if (t == Common.Nda.Curve.AxisType.ATCycleDChgDensity)
				{
					// 单位及样式
					u = Unit.UnitIndex.CurIndex;
					Unit.UnitIndex weightIndex = Unit.UnitIndex.WeightIndex;
					int nDigit = _sysConfig.SysUnit.GetRadio(Unit.type.CycleChgDensity);
					nStyle = _btsExcel.GetStyle(nDigit);
					strFormat = nDigit.ToString();

					if (dBatteryMass > 0.000001)
					{
						// Capacity(Ah) = I(μA) * T(s)/3600
						// Mass (g)处理
						double dCycleCap = SystemUnit.ToDisplayValue(cycle.DCap, u) * 3600 / SystemUnit.ToDisplayValue(dBatteryMass, weightIndex);
						dCycleCap = _sysConfig.SysUnit.ToDisplayValue(dCycleCap, Unit.type.CycleChgDensity);
						cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(dCycleCap, strFormat));
					}
					else
					{
						cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(0, strFormat));
					}
				}
				else if (t == Common.Nda.Curve.AxisType.ATBarCode)
				{
					// The barcode is written as text.
					cd = _btsExcel.GetCellValue(strBarcode);
				}
				else
				{
					// The column is still consumed so later fields keep their positions.
					LogFile.LogErr(string.Format("暂不支持的类型:{0}", t));
					nColIndex++;
					continue;
				}
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, nStyle);
			}
		}
		private void ExportStepData(Dictionary<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>> dicNdcFile, StreamWriter sw, XSSFSheet sheet)
		{
			// Builds step sheets from the same cycle statistics as the cycle sheet, but with one
			// field block per step of each cycle. Vertical puts one channel per row; horizontal
			// puts one step slot of a cycle per row with a block per channel.
			Dictionary<string, List<Common.Nda.Curve.CycleParam>> dicAllCycle = new Dictionary<string, List<Common.Nda.Curve.CycleParam>>();
			using (new FuncTime(string.Format("加载工步层数据", 0), 10, false))
			{
				foreach (KeyValuePair<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>> kv in dicNdcFile)
				{
					Common.Ndc.NdcFile.CycleStatisticsCnd e = new Common.Ndc.NdcFile.CycleStatisticsCnd();
					e.CycleMode.CycleMode = _wndConfig.LGCycleMode;
					e.CCStep = _wndConfig.LGCCModeChecked;
					e.DCStep = _wndConfig.LGDCModeChecked;
					e.RestStep = _wndConfig.LGRestModeChecked;
					e.EndTemp = true;
					dicAllCycle[kv.Key] = kv.Value.Item1.CycleStatisticsEx(e);
				}
			}

			int nColCountEachChl = _config.ListLgExportStep.Count;
			// Step sheet headers start at row 6.
			int nRowIndex = 6;

			// 头部title
			// 先计算每个通道有多少循环数
			int nMaxCycleEachChl = 0;

			// Maps each cycle ID to the most steps that cycle has on any channel, so every channel
			// gets the same width for it: if channel A's cycle 1 has 3 steps and channel B's has
			// 4, cycle 1 gets 4 blocks. nMaxCycleID is the largest cycle count and
			// nMaxGlobalStepIndex the largest total step count of a channel.
			Dictionary<uint, int> dicSumStepCount = new Dictionary<uint, int>();
			int nMaxCycleID = 0;
			int nMaxGlobalStepIndex = 0;
			//存储循环中总工步数
			foreach (KeyValuePair<string, List<Common.Nda.Curve.CycleParam>> kv in dicAllCycle)
			{
				// 工步总数
				int nTotalStepCount = 0;
				foreach (Common.Nda.Curve.CycleParam cp in kv.Value)
				{
					nTotalStepCount += cp.ListStep.Count;
					if (dicSumStepCount.ContainsKey(cp.CycleID))
					{
						if (cp.ListStep.Count > dicSumStepCount[cp.CycleID])
						{
							dicSumStepCount[cp.CycleID] = cp.ListStep.Count;
						}
					}
					else
					{
						dicSumStepCount[cp.CycleID] = cp.ListStep.Count;
					}
				}
				if (nTotalStepCount > nMaxGlobalStepIndex)
				{
					nMaxGlobalStepIndex = nTotalStepCount;
				}
				if (kv.Value.Count > nMaxCycleID)
				{
					nMaxCycleID = kv.Value.Count;
				}
			}

			// 循环号
			int nColIndex = 0;
			_btsExcel.AddRowHead(sw, nRowIndex, 0);
			if (_config.IsLgExportVertical)
			{
				nColIndex = 0;
				NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cdCh = _btsExcel.GetCellValue("-");
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cdCh.v, cdCh.t, cdCh.s);
				// Cycles are looked up in dicSumStepCount by position + 1, and a cycle not found
				// there gets no columns.
				for (int i = _cycleFrom - 1; i < Math.Min(nMaxCycleID, _cycleTo); i += (int)_interval)
				{
					cdCh = _btsExcel.GetCellValue(string.Format("{0}Cyc", i + 1));
					if (dicSumStepCount.ContainsKey((uint)(i + 1)))
					{
						// The cycle label is repeated over every field of every step slot of that
						// cycle.
						for (int j = 0; j < dicSumStepCount[(uint)(i + 1)]; ++j)
						{
							for (int k = 0; k < nColCountEachChl; ++k)
							{
								_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cdCh.v, cdCh.t, cdCh.s);
							}
						}
					}
				}
			}
			else
			{
				nColIndex = 0;
				NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cdCh = _btsExcel.GetCellValue("-");
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cdCh.v, cdCh.t, cdCh.s);
				for (int i = 0; i < _listTask.Count; ++i)
				{
					cdCh = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", _listTask[i].UnitID, _listTask[i].ChlID));
					for (int j = 0; j < nColCountEachChl; ++j)
					{
						_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cdCh.v, cdCh.t, cdCh.s);
					}
				}
			}
			_btsExcel.AddRowTail(sw);
			nRowIndex++;
			// 第二行title
			nColIndex = 0;
			_btsExcel.AddRowHead(sw, nRowIndex, 0);
			// 第1列
			if (_config.IsLgExportVertical)
			{
				NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cd = _btsExcel.GetCellValue(string.Format("CH"));
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, cd.s);
				for (int i = _cycleFrom - 1; i < Math.Min(nMaxCycleID, _cycleTo); i += (int)_interval)
				{
					if (dicSumStepCount.ContainsKey((uint)(i + 1)))
					{
						for (int j = 0; j < dicSumStepCount[(uint)(i + 1)]; ++j)
						{
							WriteSheetCycleTitle(sw, ref nRowIndex, ref nColIndex, sheet, _config.ListLgExportStep);
						}
					}
				}
			}
			else
			{
				NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cd = _btsExcel.GetCellValue(string.Format("CYCLE"));
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, cd.s);
				for (int i = 0; i < _listTask.Count; ++i)
				{
					WriteSheetCycleTitle(sw, ref nRowIndex, ref nColIndex, sheet, _config.ListLgExportStep);
				}
			}
			_btsExcel.AddRowTail(sw);
			nRowIndex++;

			int nTotalCycleCount = _listTask.Count * nMaxGlobalStepIndex;
			int nCountProgress = 0;
			// 导出数据项
			if (_config.IsLgExportVertical)
			{
				// One row per task; within each cycle, a missing cycle or a missing step slot is
				// skipped by its full width.
				foreach (LgExport.TaskParam chl in _listTask)
				{
					_btsExcel.AddRowHead(sw, nRowIndex, 0);
					nColIndex = 0;
					// 第1列
					NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cdChl = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", chl.UnitID, chl.ChlID));
					_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cdChl.v, cdChl.t, cdChl.s);

					// 其它列
					if (dicAllCycle.ContainsKey(chl.Chl))
					{
						List<Common.Nda.Curve.CycleParam> listCycle = dicAllCycle[chl.Chl];
						for (int nCycleIndex = _cycleFrom - 1; nCycleIndex < Math.Min(nMaxCycleID, _cycleTo); nCycleIndex += (int)_interval)
						{
							int nProgress = nCountProgress * 100 / nTotalCycleCount;
							UpdateProgress(nProgress);

							if (dicSumStepCount.ContainsKey((uint)(nCycleIndex + 1)))
							{
								// A channel with fewer cycles skips the whole width of this cycle,
								// fields times step slots.
								if (listCycle.Count <= nCycleIndex)
								{
									nColIndex += nColCountEachChl * dicSumStepCount[(uint)(nCycleIndex + 1)];
									continue;
								}
								Common.Nda.Curve.CycleParam cycle = listCycle[nCycleIndex];
								for (int stepIndex = 0; stepIndex < dicSumStepCount[(uint)(nCycleIndex + 1)]; ++stepIndex)
								{
									if (stepIndex >= cycle.ListStep.Count)
									{
										nColIndex += nColCountEachChl;
										continue;
									}
									WriteSheetStepData(sw, nRowIndex, ref nColIndex, cycle.ListStep[stepIndex]);
								}
							}
						}
					}

					_btsExcel.AddRowTail(sw);
					nRowIndex++;
				}
			}
			else
			{
				// One row per step slot of the cycle, column 0 holding the cycle number, so a
				// cycle with up to 4 steps gives 4 rows labelled with that number.
				for (int nCycleIndex = _cycleFrom - 1; nCycleIndex < Math.Min(nMaxCycleID, _cycleTo); nCycleIndex += (int)_interval)
				{
					if (dicSumStepCount.ContainsKey((uint)(nCycleIndex + 1)))
					{
						for (uint nCycleCount = 0; nCycleCount < dicSumStepCount[(uint)(nCycleIndex + 1)]; ++nCycleCount)
						{
							_btsExcel.AddRowHead(sw, nRowIndex, 0);
							nColIndex = 0;
							// 第1列
							{
								NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cd = _btsExcel.GetCellValue((double)(nCycleIndex + 1));
								_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, cd.s);
							}
							// 其它列
							foreach (LgExport.TaskParam chl in _listTask)
							{
								int nProgress = nCountProgress * 100 / nTotalCycleCount;
								UpdateProgress(nProgress);

								if (dicAllCycle.ContainsKey(chl.Chl))
								{
									List<Common.Nda.Curve.CycleParam> listCycle = dicAllCycle[chl.Chl];
									// A channel without this cycle or this step slot keeps an
									// empty block so later channels stay aligned.
									if (listCycle.Count <= nCycleIndex)
									{
										nColIndex += nColCountEachChl;
										continue;
									}
									Common.Nda.Curve.CycleParam cycle = listCycle[nCycleIndex];
									if (cycle.ListStep.Count <= nCycleCount)
									{
										nColIndex += nColCountEachChl;
										continue;
									}
									WriteSheetStepData(sw, nRowIndex, ref nColIndex, cycle.ListStep[(int)nCycleCount]);
								}
								else
								{
									// 没有的话我们照样保留格式，确保每一列都正确
									nColIndex += nColCountEachChl;
								}
							}
							_btsExcel.AddRowTail(sw);
							nRowIndex++;
						}
					}
				}
			}
		}

		private void WriteSheetStepData(StreamWriter sw, int nRowIndex, ref int nColIndex, Common.Nda.Curve.StepParam step)
		{
			// Writes one cell per field in ListLgExportStep order, with the same unit conversion,
			// rounding and style as the cycle writer.
			foreach (Common.Nda.Curve.AxisType t in _config.ListLgExportStep)
			{
				Unit.UnitIndex u = _sysConfig.SysUnit.GetUnitIndex(Common.Nda.Curve.UnitType(t));
				uint nStyle = GetStyle(u);
				string strFormat = _sysConfig.SysUnit.GetRadioStr(u);
				NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cd;
				if (t == Common.Nda.Curve.AxisType.ATCCap)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.CCap, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDCap)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.DCap, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATCEng)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.CEng, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDEng)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.DEng, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATTotalCCap)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.TotalCCap, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATTotalDCap)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.TotalDCap, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATTotalCEng)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.TotalCEng, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATTotalDEng)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.TotalDEng, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATChgStartVolt)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.ChgStartVolt, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDChgStartVolt)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.DChgStartVolt, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATChgEndVolt)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.ChgEndVolt, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDChgEndVolt)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.DChgEndVolt, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATChgTime)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.ChgTime, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDChgTime)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.DChgTime, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATDChgAvgVolt)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.DisAvgVolt, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATChgAvgVolt)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.ChgAvgVolt, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATChgEndCurr)
				{
					double dVal = _btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.ChgEndCurr, u), strFormat);
					// With ExportCurrAbs set, end currents are written as absolute values after
					// rounding.
					if (_sysConfig.sysSet.ExportCurrAbs)
					{
						dVal = Math.Abs(dVal);
					}
					cd = _btsExcel.GetCellValue(dVal);
				}
				else if (t == Common.Nda.Curve.AxisType.ATDChgEndCurr)
				{
					double dVal = _btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.DChgEndCurr, u), strFormat);
					if (_sysConfig.sysSet.ExportCurrAbs)
					{
						dVal = Math.Abs(dVal);
					}
					cd = _btsExcel.GetCellValue(dVal);
				}
				else if (t == Common.Nda.Curve.AxisType.ATTotalTime)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.TotalTime, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATTime)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.TestTime, u), strFormat));
				}
				else if (t == Common.Nda.Curve.AxisType.ATTimeEnd)
				{
					cd = _btsExcel.GetCellValue(_btsExcel.SetPointCount(SystemUnit.ToDisplayValue(step.EndTemp, u), strFormat));
				}
				else
				{
					LogFile.LogErr(string.Format("暂不支持的类型:{0}", t));
					nColIndex++;
					continue;
				}
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, nStyle);
			}
		}

		/// <summary>
		/// 导出记录层数据
		/// </summary>
		/// <param name="dicNdcFile"></param>
		/// <param name="sw"></param>
		private void ExportDetialData(Dictionary<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>> dicNdcFile, StreamWriter sw, int nSheetIndex, XSSFSheet sheet)
		{
			// Writes the horizontal detail layout: channels side by side, each block a step type
			// column plus the fields, one record per row. Cycle statistics are computed first so
			// each record's cycle and running totals can be found.
			Dictionary<string, List<Common.Nda.Curve.CycleParam>> dicAllCycle = new Dictionary<string, List<Common.Nda.Curve.CycleParam>>();
			using (new FuncTime(string.Format("加载循环层数据", 0), 10, false))
			{
				foreach (KeyValuePair<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>> kv in dicNdcFile)
				{
					Common.Ndc.NdcFile.CycleStatisticsCnd e = new Common.Ndc.NdcFile.CycleStatisticsCnd();
					e.CycleMode.CycleMode = _wndConfig.LGCycleMode;
					e.CCStep = _wndConfig.LGCCModeChecked;
					e.DCStep = _wndConfig.LGDCModeChecked;
					e.RestStep = _wndConfig.LGRestModeChecked;
					e.EndTemp = true;
					dicAllCycle[kv.Key] = kv.Value.Item1.CycleStatisticsEx(e);
				}
			}

			int nColCountEachChl = _config.ListLgExportData.Count;
			int nRowIndex = 6;

			// 头部title
			// 1. Test Name(见SheetData_OnWriteSheet函数)
			// 2. CH 
			WriteSheetDetailChlID(sw, nColCountEachChl, ref nRowIndex);
			if (_config.IsLgExportVertical)
			{
				WriteSheetDetailStepTypeV(sw, nColCountEachChl, dicNdcFile, ref nRowIndex);
			}
			// 3. 数据项列表
			WriteSheetDetailDataTitle(sw, ref nRowIndex, sheet);

			// 4. 数据列表
			int nBeginMax = (nSheetIndex - 2) * (int)_sysConfig.SysDA.ExcelMaxRow;
			// nBeginMax is the first record of this sheet's block, (sheet index - 2) *
			// ExcelMaxRow, and nEndMax becomes the largest DataCount capped at one block: a limit
			// of 1,000,000, sheet index 3 and 2,500,000 records give records 1,000,001 to
			// 2,000,000.
			int nEndMax = nBeginMax;
			foreach (KeyValuePair<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>> kv in dicNdcFile)
			{
				if (kv.Value.Item1.DataCount() > nEndMax)
				{
					nEndMax = (int)kv.Value.Item1.DataCount();
				}
			}
			int nMaxRow = nEndMax;
			if (nEndMax > (nBeginMax + _sysConfig.SysDA.ExcelMaxRow))
			{
				nEndMax = (nBeginMax + (int)_sysConfig.SysDA.ExcelMaxRow);
			}
			// <chl_index, seq_id>
			Dictionary<int, uint> dicRowSeqID = new Dictionary<int, uint>();
			// dicRowSeqID holds, per task position, the next record to read; it starts at
			// nBeginMax + 1 on first use and moves past rejected records, so each channel advances
			// on its own and the rows stay dense.
			for (int i = nBeginMax; i < nEndMax; ++i)
			{
				_btsExcel.AddRowHead(sw, nRowIndex, 0);
				bool bHasData = false;
				int nColIndex = 0;
				for (int index = 0; index < _listTask.Count; ++index)
				{
					if (!dicNdcFile.ContainsKey(_listTask[index].Chl))
					{
						continue;
					}

					Common.Ndc.NdcFile ndc = dicNdcFile[_listTask[index].Chl].Item1;
					Common.DevType.type deviceType = dicNdcFile[_listTask[index].Chl].Item2.DevType;

					if (!dicRowSeqID.ContainsKey(index))
					{
						dicRowSeqID[index] = (uint)(i + 1);
					}
					// A record is rejected when its step type is not among the window's checked
					// modes or its cycle, from GetCycleID, lies outside _cycleFrom.._cycleTo; the
					// code rejects it by seeking to 0, and the loop below runs while IsOK is
					// false.
					ndc.Seek(0, dicRowSeqID[index]);
					if (ndc.IsOK() && !_wndConfig.IsLgModeChecked((Common.StepType.type)ndc.StepType()))
					{
						ndc.Seek(0, 0);
					}
					if (ndc.IsOK())
					{
						uint nCycle = GetCycleID(dicAllCycle, _listTask[index].Chl, ndc.SeqID());
						if (!(nCycle >= _cycleFrom && nCycle <= _cycleTo))
						{
							ndc.Seek(0, 0);
						}
					}
					// Advances this channel's pointer until a record passes both checks or the
					// pointer reaches nEndMax. Example: records 1 to 10 with record 3 of an
					// unchecked step type: the third row reads record 4, and later rows go on from
					// 5.
					while (!ndc.IsOK())
					{
						if (dicRowSeqID[index] >= nEndMax) { break; }
						ndc.Seek(0, ++dicRowSeqID[index]);
						if (!ndc.IsOK())
						{
							LogFile.LogDebug(string.Format("seqID:{0} index:{1}", ndc.SeqID(), dicRowSeqID[index]));
							ndc.Seek(0, 0);
						}
						if (ndc.IsOK() && !_wndConfig.IsLgModeChecked((Common.StepType.type)ndc.StepType()))
						{
							ndc.Seek(0, 0);
						}//要搜索匹配且记忆
						if (ndc.IsOK())
						{
							uint nCycle = GetCycleID(dicAllCycle, _listTask[index].Chl, ndc.SeqID());
							if (nCycle < _cycleFrom || nCycle > _cycleTo)
							{
								ndc.Seek(0, 0);
							}
						}
					}
					// A channel with nothing left keeps an empty block, one column wider in
					// horizontal layout for the step type column.
					if (!ndc.IsOK())
					{
						nColIndex += (_config.ListLgExportData.Count);
						if (!_config.IsLgExportVertical)
						{
							nColIndex += 1;
						}
					}
					else
					{
						if (!_config.IsLgExportVertical)
						{
							NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cdCycle;
							cdCycle = _btsExcel.GetCellValue(GetLgStepType((Common.StepType.type)ndc.StepType()));
							_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cdCycle.v, cdCycle.t, cdCycle.s);
						}
						bHasData = true;
						for (int j = 0; j < _config.ListLgExportData.Count; ++j)
						{
							List<Common.Nda.Curve.CycleParam> listCycle = null;
							if (dicAllCycle.ContainsKey(_listTask[index].Chl))
							{
								listCycle = dicAllCycle[_listTask[index].Chl];
							}
							// Each field is written through AddDetailCell, which seeks the record
							// again, since the aux temperature field reads it with a different
							// seek.
							AddDetailCell(sw, _config.ListLgExportData[j], listCycle, ndc, dicRowSeqID[index], nRowIndex, ref nColIndex, deviceType);
						}
						// 将读取的指针调到下一位
						dicRowSeqID[index]++;
					}
				}
				_btsExcel.AddRowTail(sw);
				nRowIndex++;
				// Progress is measured against the largest record count, not this block's end.
				UpdateExportProgress(i + 1, nMaxRow);

				// Stops once every channel's pointer is past nEndMax, or after a row in which no
				// channel wrote data.
				bool bAllReadEnd = true;
				foreach (KeyValuePair<int, uint> kv in dicRowSeqID)
				{
					if (kv.Value <= nEndMax)
					{
						bAllReadEnd = false;
					}
				}
				if (bAllReadEnd)
				{
					break;
				}
				if (!bHasData) { break; }
			}
		}

		private void AddDetailCell(StreamWriter sw, Common.Nda.Curve.AxisType axisType, List<Common.Nda.Curve.CycleParam> listCycle, Common.Ndc.NdcFile ndc, uint nSeqID, int nRowIndex, ref int nColIndex, Common.DevType.type devType)
		{
			// Writes one detail cell for one record and always advances nColIndex by one. It seeks
			// the record itself, so callers may pass any sequence ID; accumulated fields add the
			// previous step's running total from GetLastStepTotalCapEng to the record's own value.
			NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cd;
			uint nStyle = GetStyle(GetLgUnitIndex(axisType));
			string strFormat = _sysConfig.SysUnit.GetRadioStr(GetLgUnitIndex(axisType));
			if (axisType == Common.Nda.Curve.AxisType.ATWorkerTemp)
			{
				// The aux temperature field seeks with a first argument of 1, all others with 0.
				ndc.Seek(1, nSeqID);
			}
			else
			{
				ndc.Seek(0, nSeqID);
			}
			// 不能取到数据
			if (!ndc.IsOK())
			{
				// An unreadable record still gets an empty cell so later columns stay aligned.
				cd = _btsExcel.GetCellValue("");
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, nStyle);
				return;
			}
			double dLastStepTotalCap = 0, dLastStepTotalEng = 0, dLastStepTotalTime = 0, dLastStepTotalCCap = 0, dLastStepTotalDCap = 0, dLastStepTotalCEng = 0, dLastStepTotalDEng = 0;
			int nStepIndex = 0;
			uint nCycleID = 0;
			// Without cycle statistics the running totals, step index and cycle number stay 0.
			if (listCycle != null)
			{
				GetLastStepTotalCapEng(listCycle, ndc.SeqID(), ndc.StepType(), ref dLastStepTotalCap, ref dLastStepTotalEng, ref dLastStepTotalTime, ref dLastStepTotalCCap, ref dLastStepTotalDCap, ref dLastStepTotalCEng, ref dLastStepTotalDEng, ref nStepIndex, ref nCycleID);
			}
			if (axisType == Common.Nda.Curve.AxisType.ATABSTime)
			{
				try
				{
					// Invalid date parts such as month 0 make the DateTime constructor throw; the
					// record is then logged and an empty cell written.
					DateTime dtTest = new DateTime((int)ndc.ATimeYear(), (int)ndc.ATimeMonth(), (int)ndc.ATimeDay(), (int)ndc.ATimeHour(), (int)ndc.ATimeMin(), (int)ndc.ATimeSec());
					cd = _btsExcel.GetCellValue(dtTest.ToString("yyyy-MM-ddTHH:mm:ss"));
				}
				catch (Exception ex)
				{
					LogFile.LogErr(string.Format("ExportDetialData {0} {1}-{2}-{3} {4}:{5}:{6}, seqID:{7}", ex.Message,
						ndc.ATimeYear(), ndc.ATimeMonth(), ndc.ATimeDay(),
						ndc.ATimeHour(), ndc.ATimeMin(), ndc.ATimeSec(), ndc.SeqID()));
					cd = _btsExcel.GetCellValue("");
				}
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, cd.s);
			}
			else if (axisType == Common.Nda.Curve.AxisType.ATWorkerTemp)
			{
				double dVal = Common.Nda.Curve.ToDisplayValue(ndc, Common.Nda.Curve.AxisType.ATWorkerTemp, GetLgUnitIndex(axisType));
				dVal = _btsExcel.SetPointCount(dVal, strFormat); ;
				cd = _btsExcel.GetCellValue(dVal);
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, nStyle);
			}
			else if (axisType == Common.Nda.Curve.AxisType.ATTotalCap)
			{
				// Example: a previous-step total of 1200 plus 300 in this record gives 1500, both
				// in the field's display unit.
				double dVal = SystemUnit.ToDisplayValue(dLastStepTotalCap, GetLgUnitIndex(axisType)) + Common.Nda.Curve.ToDisplayValue(ndc, Common.Nda.Curve.AxisType.ATCap, GetLgUnitIndex(axisType));
				dVal = _btsExcel.SetPointCount(dVal, strFormat);
				cd = _btsExcel.GetCellValue(dVal);
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, nStyle);
			}
			else if (axisType == Common.Nda.Curve.AxisType.ATTotalEng)
			{
				double dVal = SystemUnit.ToDisplayValue(dLastStepTotalEng, GetLgUnitIndex(axisType)) + Common.Nda.Curve.ToDisplayValue(ndc, Common.Nda.Curve.AxisType.ATEng, GetLgUnitIndex(axisType));
				dVal = _btsExcel.SetPointCount(dVal, strFormat);
				cd = _btsExcel.GetCellValue(dVal);
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, nStyle);
			}
			else if (axisType == Common.Nda.Curve.AxisType.ATTotalTime)
			{
				double dVal = SystemUnit.ToDisplayValue(dLastStepTotalTime, GetLgUnitIndex(axisType)) + Common.Nda.Curve.ToDisplayValue(ndc, Common.Nda.Curve.AxisType.ATTime, GetLgUnitIndex(axisType));
				dVal = _btsExcel.SetPointCount(dVal, strFormat);
				cd = _btsExcel.GetCellValue(dVal);
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, nStyle);
			}
			else if (axisType == Common.Nda.Curve.AxisType.ATCCap)
			{
				// Charge capacity is the previous step's total charge capacity plus this record's
				// value; the discharge, charge energy and discharge energy fields below work the
				// same way.
				double dVal = SystemUnit.ToDisplayValue(dLastStepTotalCCap, GetLgUnitIndex(axisType)) + Common.Nda.Curve.ToDisplayValue(ndc, Common.Nda.Curve.AxisType.ATCCap, GetLgUnitIndex(axisType));
				dVal = _btsExcel.SetPointCount(dVal, strFormat);
				cd = _btsExcel.GetCellValue(dVal);
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, nStyle);
			}
			else if (axisType == Common.Nda.Curve.AxisType.ATDCap)
			{
				double dVal = SystemUnit.ToDisplayValue(dLastStepTotalDCap, GetLgUnitIndex(axisType)) + Common.Nda.Curve.ToDisplayValue(ndc, Common.Nda.Curve.AxisType.ATDCap, GetLgUnitIndex(axisType));
				dVal = _btsExcel.SetPointCount(dVal, strFormat);
				cd = _btsExcel.GetCellValue(dVal);
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, nStyle);
			}
			else if (axisType == Common.Nda.Curve.AxisType.ATCEng)
			{
				double dVal = SystemUnit.ToDisplayValue(dLastStepTotalCEng, GetLgUnitIndex(axisType)) + Common.Nda.Curve.ToDisplayValue(ndc, Common.Nda.Curve.AxisType.ATCEng, GetLgUnitIndex(axisType));
				dVal = _btsExcel.SetPointCount(dVal, strFormat);
				cd = _btsExcel.GetCellValue(dVal);
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, nStyle);
			}
			else if (axisType == Common.Nda.Curve.AxisType.ATDEng)
			{
				double dVal = SystemUnit.ToDisplayValue(dLastStepTotalDEng, GetLgUnitIndex(axisType)) + Common.Nda.Curve.ToDisplayValue(ndc, Common.Nda.Curve.AxisType.ATDEng, GetLgUnitIndex(axisType));
				dVal = _btsExcel.SetPointCount(dVal, strFormat);
				cd = _btsExcel.GetCellValue(dVal);
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, nStyle);
			}
			else if (axisType == Common.Nda.Curve.AxisType.ATStepIndex)
			{
				// Counting fields use the plain Style0 style rather than a unit-based one.
				cd = _btsExcel.GetCellValue((double)nStepIndex);
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, _btsExcel.Style0);
			}
			else if (axisType == Common.Nda.Curve.AxisType.ATStep)
			{
				cd = _btsExcel.GetCellValue((double)ndc.StepID());
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, _btsExcel.Style0);
			}
			else if (axisType == Common.Nda.Curve.AxisType.ATIndex)
			{
				cd = _btsExcel.GetCellValue((double)ndc.SeqID());
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, _btsExcel.Style0);//前面的循环也没有初始化，都是0，保持每个数据样式一致
			}
			else if (axisType == Common.Nda.Curve.AxisType.ATCycNumber)
			{
				cd = _btsExcel.GetCellValue((double)nCycleID);
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, _btsExcel.Style0);
			}
			else
			{
				// Every other field is converted and rounded directly; with ExportCurrAbs the
				// current is written as an absolute value.
				double dVal = Common.Nda.Curve.ToDisplayValue(ndc, axisType, GetLgUnitIndex(axisType));
				dVal = _btsExcel.SetPointCount(dVal, strFormat);
				if (axisType == Common.Nda.Curve.AxisType.ATCurrent && _sysConfig.sysSet.ExportCurrAbs)
				{
					dVal = Math.Abs(dVal);
				}
				cd = _btsExcel.GetCellValue(dVal);
				_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, nStyle);
			}
		}

		private uint GetCycleID(Dictionary<string, List<Common.Nda.Curve.CycleParam>> dicCycles, string strChlKey, uint nSeqID)
		{
			// Finds the cycle whose steps' StartSeqID..EndSeqID range contains the record; a later
			// matching cycle replaces an earlier one and no match gives 0. With _interval above 1,
			// cycle IDs whose remainder by it is not 1 give 0, so interval 2 keeps cycles 1, 3 and
			// 5.
			if (!dicCycles.ContainsKey(strChlKey))
			{
				return 0;
			}
			uint nCycleID = 0;
			foreach (Common.Nda.Curve.CycleParam c in dicCycles[strChlKey])
			{
				for (int i = 0; i < c.ListStep.Count; ++i)
				{
					if (c.ListStep[i].StartSeqID <= nSeqID
						&& c.ListStep[i].EndSeqID >= nSeqID)
					{
						nCycleID = c.CycleID;
						break;
					}
				}
			}
			if (_interval <= 1) { return nCycleID; }
			if (nCycleID % _interval != 1) { return 0; }
			return nCycleID;
		}

		private void GetLastStepTotalCapEng(List<Common.Nda.Curve.CycleParam> listCycle,
			uint nSeqID, byte btStepTyte,
			ref double dTotalCap, ref double dTotalEng, ref double dTotalTime,
			ref double dTotalCCap, ref double dTotalDCap, ref double dTotalCEng, ref double dTotalDEng, ref int nStepIndex, ref uint nCycleID)
		{
			// Locates the step containing nSeqID and returns its cycle ID, step index and
			// LastStepTotalTime, plus the totals of the step before it in the same cycle; for a
			// cycle's first step the totals stay 0. The split charge and discharge totals are not
			// reset here, and AddDetailCell passes them in as 0.
			dTotalCap = 0;
			dTotalEng = 0;
			dTotalTime = 0;
			foreach (Common.Nda.Curve.CycleParam c in listCycle)
			{
				for (int i = 0; i < c.ListStep.Count; ++i)
				{
					if (c.ListStep[i].StartSeqID <= nSeqID &&
						c.ListStep[i].EndSeqID >= nSeqID)
					{
						dTotalTime = c.ListStep[i].LastStepTotalTime;
						nStepIndex = c.ListStep[i].StepIndex;
						nCycleID = c.CycleID;
						if (i <= 0) { break; }
						// Capacity and energy totals follow the record's step type: charge uses
						// charge totals, discharge uses discharge totals, any other type charge
						// minus discharge, e.g. 1000 - 400 = 600.
						if (Common.StepType.IsCharge((Common.StepType.type)btStepTyte))
						{
							dTotalCap = c.ListStep[i - 1].TotalCCap;
							dTotalEng = c.ListStep[i - 1].TotalCEng;
						}
						else if (Common.StepType.IsDisCharge((Common.StepType.type)btStepTyte))
						{
							dTotalCap = c.ListStep[i - 1].TotalDCap;
							dTotalEng = c.ListStep[i - 1].TotalDEng;
						}
						else
						{
							dTotalCap = c.ListStep[i - 1].TotalCCap- c.ListStep[i - 1].TotalDCap;
							dTotalEng = c.ListStep[i - 1].TotalCEng- c.ListStep[i - 1].TotalDEng;
						}
						dTotalCCap = c.ListStep[i - 1].TotalCCap;
						dTotalDCap = c.ListStep[i - 1].TotalDCap;
						dTotalCEng = c.ListStep[i - 1].TotalCEng;
						dTotalDEng = c.ListStep[i - 1].TotalDEng;
						break;
					}
				}
			}
		}

		private void WriteSheetTestName(StreamWriter sw)
		{
			// Row 0 of every sheet: a Test Name label and the first task's test name.
			_btsExcel.AddRowHead(sw, 0, 0);
			int nColIndex = 0;
			NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cdTitle = _btsExcel.GetCellValue("Test Name");
			_btsExcel.AddCell(sw, 0, nColIndex++, cdTitle.v, cdTitle.t, cdTitle.s);
			cdTitle = _btsExcel.GetCellValue(_listTask[0].TestName);
			_btsExcel.AddCell(sw, 0, nColIndex++, cdTitle.v, cdTitle.t, cdTitle.s);
			_btsExcel.AddRowTail(sw);
		}

		private void WriteSheetDetailChlID(StreamWriter sw, int nColCountEachChl, ref int nRowIndex)
		{
			// Places each channel label at the start of its block: with 4 fields, vertical blocks
			// start at columns 0, 4, 8 and horizontal ones at 0, 5, 10 because of the step type
			// column.
			_btsExcel.AddRowHead(sw, nRowIndex, 0);
			for (int i = 0; i < _listTask.Count; ++i)
			{
				NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cd = _btsExcel.GetCellValue(string.Format("CH{0}_{1}", _listTask[i].UnitID, _listTask[i].ChlID));
				if (_config.IsLgExportVertical)
				{
					_btsExcel.AddCell(sw, nRowIndex, (nColCountEachChl) * i, cd.v, cd.t, cd.s);
				}
				else
				{
					_btsExcel.AddCell(sw, nRowIndex, (nColCountEachChl + 1) * i, cd.v, cd.t, cd.s);
				}
			}
			_btsExcel.AddRowTail(sw);
			nRowIndex++;
		}

		private void WriteSheetDetailStepTypeV(StreamWriter sw, int nColCountEachChl, Dictionary<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>> dicNdcFile, ref int nRowIndex)
		{
			// For each open channel, fills its block's columns with the step types of records 1, 2
			// and on up to the field count; unreadable records leave the cell empty.
			_btsExcel.AddRowHead(sw, nRowIndex, 0);
			for (int i = 0; i < _listTask.Count; ++i)
			{
				if (dicNdcFile.ContainsKey(_listTask[i].Chl))
				{
					Common.Ndc.NdcFile ndc = dicNdcFile[_listTask[i].Chl].Item1;
					for (int j = 0; j < nColCountEachChl; ++j)
					{
						ndc.Seek(0, (uint)j + 1);
						if (ndc.IsOK())
						{
							NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cdCycle = _btsExcel.GetCellValue(GetLgStepType((Common.StepType.type)ndc.StepType()));
							_btsExcel.AddCell(sw, nRowIndex, (nColCountEachChl) * i + j, cdCycle.v, cdCycle.t, cdCycle.s);
						}
					}
				}
			}
			_btsExcel.AddRowTail(sw);
			nRowIndex++;
		}

		private void WriteSheetDetailDataTitle(StreamWriter sw, ref int nRowIndex, XSSFSheet sheet)
		{
			// Per task one block of labels, led by a STEP_Type column in horizontal layout,
			// matching the data rows and column widths.
			_btsExcel.AddRowHead(sw, nRowIndex, 0);
			int nColIndex = 0;
			for (int i = 0; i < _listTask.Count; ++i)
			{
				if (!_config.IsLgExportVertical)
				{
					NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cd = _btsExcel.GetCellValue("STEP_Type");
					_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, cd.s);
				}
				foreach (Common.Nda.Curve.AxisType t in _config.ListLgExportData)
				{
					NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cd = _btsExcel.GetCellValue(GetLgDataType(t));
					_btsExcel.AddCell(sw, nRowIndex, nColIndex++, cd.v, cd.t, cd.s);
				}
			}
			_btsExcel.AddRowTail(sw);
			nRowIndex++;
		}

		private void ExportDetailDataV(Dictionary<string, Tuple<Common.Ndc.NdcFile, ExportDataTestInfo>> dicNdcFile, StreamWriter sw, XSSFSheet sheet)
		{
			// Writes each open channel as its own section starting at row 6, with 2 empty rows
			// between sections; progress counts channels against all tasks.
			int nStartRow = 6;
			int index = 1;
			foreach (LgExport.TaskParam item in _listTask)
			{
				if (!dicNdcFile.ContainsKey(item.Chl))
				{
					continue;
				}
				ExportSingleDetailDataV(item, dicNdcFile[item.Chl].Item1, sw, sheet, ref nStartRow);
				nStartRow += 2;
				UpdateExportProgress(index++, _listTask.Count);
			}
		}

		private void ExportSingleDetailDataV(LgExport.TaskParam taskItem, Common.Ndc.NdcFile ndcFile, StreamWriter sw, XSSFSheet sheet, ref int nStartRow)
		{
			// Writes one channel as a section: a channel label row, a cycle label row, a step type
			// row, a field label row, then data rows where row n holds record StartSeqID + n of
			// every step side by side. nStartRow ends on the row after the section.
			Common.Ndc.NdcFile.CycleStatisticsCnd e = new Common.Ndc.NdcFile.CycleStatisticsCnd();
			e.CycleMode.CycleMode = _wndConfig.LGCycleMode;
			e.CCStep = _wndConfig.LGCCModeChecked;
			e.DCStep = _wndConfig.LGDCModeChecked;
			e.RestStep = _wndConfig.LGRestModeChecked;
			e.EndTemp = true;
			List<Common.Nda.Curve.CycleParam> listCycle = ndcFile.CycleStatisticsEx(e);

			_btsExcel.AddRowHead(sw, nStartRow, 0);
			// 第1列 通道号
			NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cd = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", taskItem.UnitID, taskItem.ChlID));
			_btsExcel.AddCell(sw, nStartRow, 0, cd.v, cd.t, cd.s);
			_btsExcel.AddRowTail(sw);
			nStartRow++;

			int nCol = 0;
			uint nMaxStepCount = 0;

			// 第二行title
			// 循环
			_btsExcel.AddRowHead(sw, nStartRow, 0);
			nCol = 0;
			// Each cycle label sits at the start of its block, whose width is steps times fields;
			// labels count cycles by position, not by CycleID.
			for (int cycleIndex = 0; cycleIndex < listCycle.Count; ++cycleIndex)
			{
				// 每个循环第0列(循环号)
				cd = _btsExcel.GetCellValue(string.Format("CYC{0}", cycleIndex + 1));
				_btsExcel.AddCell(sw, nStartRow, nCol, cd.v, cd.t, cd.s);
				nCol += listCycle[cycleIndex].ListStep.Count * _config.ListLgExportData.Count;
			}
			_btsExcel.AddRowTail(sw);
			nStartRow++;

			// 第三行title
			// 工步
			nMaxStepCount = 0;
			_btsExcel.AddRowHead(sw, nStartRow, 0);
			nCol = 0;
			foreach (Common.Nda.Curve.CycleParam c in listCycle)
			{
				foreach (Common.Nda.Curve.StepParam s in c.ListStep)
				{
					int nDataIndex = 0;
					foreach (Common.Nda.Curve.AxisType t in _config.ListLgExportData)
					{
						// The step type is written once, in the first column of each step block.
						if (nDataIndex == 0)
						{
							// 每个工步第0列(通道类型)
							cd = _btsExcel.GetCellValue(GetLgStepType(s.StepTypee));
							_btsExcel.AddCell(sw, nStartRow, nCol, cd.v, cd.t, cd.s);
						}
						nDataIndex++;
						nCol++;
					}
					// The step with the most records sets the number of data rows.
					if (s.DataCount > nMaxStepCount)
					{
						nMaxStepCount = s.DataCount;
					}
				}
			}
			_btsExcel.AddRowTail(sw);
			nStartRow++;

			// 第四行title
			// top-left
			_btsExcel.AddRowHead(sw, nStartRow, 0);
			// 每个工步第1列
			nCol = 0;
			foreach (Common.Nda.Curve.CycleParam c in listCycle)
			{
				foreach (Common.Nda.Curve.StepParam s in c.ListStep)
				{
					foreach (Common.Nda.Curve.AxisType t in _config.ListLgExportData)
					{
						cd = _btsExcel.GetCellValue(GetLgDataType(t));
						_btsExcel.AddCell(sw, nStartRow, nCol, cd.v, cd.t, cd.s);
						nCol++;
					}
				}
			}
			_btsExcel.AddRowTail(sw);
			nStartRow++;

			// Example: steps of 3 and 5 records give 5 rows; from row 3 on the first step's
			// columns stay empty while the second step continues.
			for (int nIndex = 0; nIndex < nMaxStepCount; ++nIndex)
			{
				_btsExcel.AddRowHead(sw, nStartRow, 0);
				// 每个工步第1列
				nCol = 0;
				foreach (Common.Nda.Curve.CycleParam c in listCycle)
				{
					foreach (Common.Nda.Curve.StepParam s in c.ListStep)
					{
						if (s.StartSeqID + (uint)nIndex <= s.EndSeqID)
						{
							foreach (Common.Nda.Curve.AxisType t in _config.ListLgExportData)
							{
								AddDetailCell(sw, t, listCycle, ndcFile, s.StartSeqID + (uint)nIndex, nStartRow, ref nCol, taskItem.DeviceType);
							}
						}
						else
						{
							nCol += _config.ListLgExportData.Count;
						}
					}
				}
				_btsExcel.AddRowTail(sw);
				nStartRow++;
			}
		}

		private string GetLgStepType(Common.StepType.type t)
		{
			// Short label for a step type; any type not listed gives "--".
			string s = "--";
			switch (t)
			{
				case Common.StepType.type.CCChg:
					s = "CC/C";
					break;
				case Common.StepType.type.CV_Chg:
					s = "CV/C";
					break;
				case Common.StepType.type.CCCVChg:
					s = "CC/CV/C";
					break;
				case Common.StepType.type.Rest:
					s = "CC/R";
					break;
				case Common.StepType.type.CCDch:
					s = "CC/D";
					break;
			}
			return s;
		}

		private string GetLgDataType(Common.Nda.Curve.AxisType t)
		{
			// Header text for a detail field with its display unit from GetLgUnitIndex; any field
			// not listed gives an empty header.
			string s = string.Empty;
			switch (t)
			{
				case Common.Nda.Curve.AxisType.ATTime:
					s = string.Format("Time({0})", Unit.GetUnit(GetLgUnitIndex(t)));
					break;
                case Common.Nda.Curve.AxisType.ATTotalTime:
					s = string.Format("TotalTime({0})", Unit.GetUnit(GetLgUnitIndex(t)));
					break;
                case Common.Nda.Curve.AxisType.ATVoltage:
					s = string.Format("Voltage({0})", Unit.GetUnit(GetLgUnitIndex(t)));
					break;
				case Common.Nda.Curve.AxisType.ATCurrent:
					s = string.Format("Current({0})", Unit.GetUnit(GetLgUnitIndex(t)));
					break;
				case Common.Nda.Curve.AxisType.ATCap:
					s = string.Format("Capacity({0})", Unit.GetUnit(GetLgUnitIndex(t)));
					break;
				case Common.Nda.Curve.AxisType.ATTotalCap:
					s = string.Format("Capacity_Total({0})", Unit.GetUnit(GetLgUnitIndex(t)));
					break;
				case Common.Nda.Curve.AxisType.ATEng:
					s = string.Format("Energy({0})", Unit.GetUnit(GetLgUnitIndex(t)));
					break;
				case Common.Nda.Curve.AxisType.ATTotalEng:
					s = string.Format("Energy_Total({0})", Unit.GetUnit(GetLgUnitIndex(t)));
					break;
				case Common.Nda.Curve.AxisType.ATPower:
					s = string.Format("Power({0})", Unit.GetUnit(GetLgUnitIndex(t)));
					break;
				case Common.Nda.Curve.AxisType.ATABSTime:
					s = string.Format("AbsTime");
					break;
				case Common.Nda.Curve.AxisType.ATWorkerTemp:
					s = string.Format("AuxTemp");
					break;
				case Common.Nda.Curve.AxisType.ATCCap:
					s = string.Format("Capacity_CHG({0})", Unit.GetUnit(GetLgUnitIndex(t)));
					break;
				case Common.Nda.Curve.AxisType.ATDCap:
					s = string.Format("Capacity_DCHG({0})", Unit.GetUnit(GetLgUnitIndex(t)));
					break;
				case Common.Nda.Curve.AxisType.ATCEng:
					s = string.Format("Energy_CHG({0})", Unit.GetUnit(GetLgUnitIndex(t)));
					break;
				case Common.Nda.Curve.AxisType.ATDEng:
					s = string.Format("Energy_DCHG({0})", Unit.GetUnit(GetLgUnitIndex(t)));
					break;
				case Common.Nda.Curve.AxisType.ATIndex:
					s = string.Format("Index");
					break;
				case Common.Nda.Curve.AxisType.ATStepIndex:
					s = string.Format("StepIndex");
					break;
				case Common.Nda.Curve.AxisType.ATStep:
					s = string.Format("StepID");
					break;
				case Common.Nda.Curve.AxisType.ATCycNumber:
					s = string.Format("CycleID");
					break;
			}
			return s;
		}

		private int GetLgDataWidth(Common.Nda.Curve.AxisType t)
		{
			// Column width in characters for a detail field, 10 when not listed.
			int nWidth = 10;
			switch (t)
			{
				case Common.Nda.Curve.AxisType.ATTime:
					nWidth = 10;
					break;
				case Common.Nda.Curve.AxisType.ATTotalTime:
					nWidth = 13;
					break;
				case Common.Nda.Curve.AxisType.ATVoltage:
					nWidth = 10;
					break;
				case Common.Nda.Curve.AxisType.ATCurrent:
					nWidth = 10;
					break;
				case Common.Nda.Curve.AxisType.ATCap:
					nWidth = 13;
					break;
				case Common.Nda.Curve.AxisType.ATTotalCap:
					nWidth = 19;
					break;
				case Common.Nda.Curve.AxisType.ATEng:
					nWidth = 11;
					break;
				case Common.Nda.Curve.AxisType.ATTotalEng:
					nWidth = 17;
					break;
				case Common.Nda.Curve.AxisType.ATPower:
					nWidth = 10;
					break;
				case Common.Nda.Curve.AxisType.ATABSTime:
					nWidth = 20;
					break;
				case Common.Nda.Curve.AxisType.ATWorkerTemp:
					nWidth = 15;
					break;
				case Common.Nda.Curve.AxisType.ATCCap:
					nWidth = 19;
					break;
				case Common.Nda.Curve.AxisType.ATDCap:
					nWidth = 19;
					break;
				case Common.Nda.Curve.AxisType.ATCEng:
					nWidth = 19;
					break;
				case Common.Nda.Curve.AxisType.ATDEng:
					nWidth = 19;
					break;
				case Common.Nda.Curve.AxisType.ATIndex:
					nWidth = 10;
					break;
				case Common.Nda.Curve.AxisType.ATStepIndex:
					nWidth = 10;
					break;
				case Common.Nda.Curve.AxisType.ATStep:
					nWidth = 10;
					break;
				case Common.Nda.Curve.AxisType.ATCycNumber:
					nWidth = 10;
					break;
			}
			return nWidth;
		}

		private Common.Unit.UnitIndex GetLgUnitIndex(Common.Nda.Curve.AxisType t)
		{
			// Time and total time share the detail time unit setting; every other field follows
			// its own unit type. Headers and values both go through here, so a label's unit
			// matches its numbers.
			if (t == Common.Nda.Curve.AxisType.ATTime || t == Common.Nda.Curve.AxisType.ATTotalTime)
			{
				return _sysConfig.SysUnit.GetUnitIndex(Unit.type.ShortTimeTotalUnitDetail);
			}
            return _sysConfig.SysUnit.GetUnitIndex(Common.Nda.Curve.UnitType(t));
		}

		private void grpBorderColor_Paint(object sender, PaintEventArgs e)
		{
			// Draws the group box border in the shared border colour.
			BorderColor.grpBorderColor(sender);
		}

		private void radioButtonNormal_CheckedChanged(object sender, EventArgs e)
		{
			// Ignored during Load and in a non-modal window; only the button gaining the check
			// stores its mode in _wndConfig, which btnOK_Click saves.
			if (_isLoading) { return; }
			if (!_isShowDialog) { return; }
			if (radioButtonNormal.Checked)
			{
				_wndConfig.LGCycleMode = Common.Nda.Curve.CycleMode.Normal;
			}
		}

		private void radioBtnChgDChg_CheckedChanged(object sender, EventArgs e)
		{
			if (_isLoading) { return; }
			if (!_isShowDialog) { return; }
			if (radioBtnChgDChg.Checked)
			{
				_wndConfig.LGCycleMode = Common.Nda.Curve.CycleMode.ChgDChg;
			}
		}

		private void radioBtnDChgChg_CheckedChanged(object sender, EventArgs e)
		{
			if (_isLoading) { return; }
			if (!_isShowDialog) { return; }
			if (radioBtnDChgChg.Checked)
			{
				_wndConfig.LGCycleMode = Common.Nda.Curve.CycleMode.DChgChg;
			}
		}

		/// <summary>
		/// Holds designer components; released only on a real dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBoxPath;
		private System.Windows.Forms.GroupBox groupBoxValue;
		private System.Windows.Forms.GroupBox groupBoxMode;
		private System.Windows.Forms.TextBox txtDir;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Label lblDir;
		private System.Windows.Forms.Label lblFileName;
		private CommonCtrl.DataGridViewNF dataGridViewMode;
		private System.Windows.Forms.RadioButton radioButtonH;
		private System.Windows.Forms.RadioButton radioButtonV;
		private System.Windows.Forms.DataGridViewTextBoxColumn col1;
		private System.Windows.Forms.DataGridViewTextBoxColumn col2;
		private System.Windows.Forms.DataGridViewTextBoxColumn col3;
		private System.Windows.Forms.DataGridViewTextBoxColumn col4;
		private System.Windows.Forms.DataGridViewTextBoxColumn col5;
		private System.Windows.Forms.DataGridViewTextBoxColumn col6;
		private System.Windows.Forms.DataGridViewTextBoxColumn col7;
		private System.Windows.Forms.DataGridViewTextBoxColumn col8;
		private System.Windows.Forms.DataGridViewTextBoxColumn col9;
		private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
		private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;
		private DevComponents.AdvTree.AdvTree advTreeExportParam;
		private DevComponents.AdvTree.Node node1;
		private DevComponents.AdvTree.NodeConnector nodeConnector1;
		private DevComponents.DotNetBar.ElementStyle elementStyle1;
		private System.Windows.Forms.GroupBox groupBoxExportType;
		private System.Windows.Forms.RadioButton radioButtonDetail;
		private System.Windows.Forms.RadioButton radioButtonStep;
		private System.Windows.Forms.RadioButton radioButtonCycle;
		private System.Windows.Forms.Button btnSelectDir;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox groupBoxData;
		private System.Windows.Forms.RadioButton radioButtonNormal;
		private System.Windows.Forms.RadioButton radioBtnDChgChg;
		private System.Windows.Forms.RadioButton radioBtnChgDChg;
		private System.Windows.Forms.CheckBox checkBoxAllLayer;

		/// <summary>
		/// Designer-generated layout. Each radio button's default Checked value is set before its
		/// CheckedChanged handler is attached, so building the form fires no handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxPath = new System.Windows.Forms.GroupBox();
			this.btnSelectDir = new System.Windows.Forms.Button();
			this.txtDir = new System.Windows.Forms.TextBox();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.lblDir = new System.Windows.Forms.Label();
			this.lblFileName = new System.Windows.Forms.Label();
			this.groupBoxValue = new System.Windows.Forms.GroupBox();
			this.advTreeExportParam = new DevComponents.AdvTree.AdvTree();
			this.node1 = new DevComponents.AdvTree.Node();
			this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
			this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
			this.groupBoxMode = new System.Windows.Forms.GroupBox();
			this.dataGridViewMode = new CommonCtrl.DataGridViewNF();
			this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.radioButtonH = new System.Windows.Forms.RadioButton();
			this.radioButtonV = new System.Windows.Forms.RadioButton();
			this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
			this.groupBoxExportType = new System.Windows.Forms.GroupBox();
			this.radioButtonDetail = new System.Windows.Forms.RadioButton();
			this.radioButtonStep = new System.Windows.Forms.RadioButton();
			this.radioButtonCycle = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBoxData = new System.Windows.Forms.GroupBox();
			this.radioButtonNormal = new System.Windows.Forms.RadioButton();
			this.radioBtnDChgChg = new System.Windows.Forms.RadioButton();
			this.radioBtnChgDChg = new System.Windows.Forms.RadioButton();
			this.checkBoxAllLayer = new System.Windows.Forms.CheckBox();
			this.groupBoxPath.SuspendLayout();
			this.groupBoxValue.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.advTreeExportParam)).BeginInit();
			this.groupBoxMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewMode)).BeginInit();
			this.groupBoxExportType.SuspendLayout();
			this.groupBoxData.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxPath
			// 
			this.groupBoxPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxPath.Controls.Add(this.btnSelectDir);
			this.groupBoxPath.Controls.Add(this.txtDir);
			this.groupBoxPath.Controls.Add(this.txtFileName);
			this.groupBoxPath.Controls.Add(this.lblDir);
			this.groupBoxPath.Controls.Add(this.lblFileName);
			this.groupBoxPath.Location = new System.Drawing.Point(12, 12);
			this.groupBoxPath.Name = "groupBoxPath";
			this.groupBoxPath.Size = new System.Drawing.Size(541, 70);
			this.groupBoxPath.TabIndex = 0;
			this.groupBoxPath.TabStop = false;
			this.groupBoxPath.Text = "保存设置";
			this.groupBoxPath.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
			// 
			// btnSelectDir
			// 
			this.btnSelectDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectDir.Location = new System.Drawing.Point(485, 41);
			this.btnSelectDir.Name = "btnSelectDir";
			this.btnSelectDir.Size = new System.Drawing.Size(33, 23);
			this.btnSelectDir.TabIndex = 4;
			this.btnSelectDir.Text = "...";
			this.btnSelectDir.UseVisualStyleBackColor = true;
			this.btnSelectDir.Click += new System.EventHandler(this.btnSelectDir_Click);
			// 
			// txtDir
			// 
			this.txtDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDir.Location = new System.Drawing.Point(89, 42);
			this.txtDir.Name = "txtDir";
			this.txtDir.Size = new System.Drawing.Size(395, 21);
			this.txtDir.TabIndex = 3;
			// 
			// txtFileName
			// 
			this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFileName.Location = new System.Drawing.Point(89, 16);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(395, 21);
			this.txtFileName.TabIndex = 2;
			// 
			// lblDir
			// 
			this.lblDir.AutoSize = true;
			this.lblDir.Location = new System.Drawing.Point(22, 47);
			this.lblDir.Name = "lblDir";
			this.lblDir.Size = new System.Drawing.Size(53, 12);
			this.lblDir.TabIndex = 1;
			this.lblDir.Text = "文件路径";
			// 
			// lblFileName
			// 
			this.lblFileName.AutoSize = true;
			this.lblFileName.Location = new System.Drawing.Point(22, 22);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(41, 12);
			this.lblFileName.TabIndex = 0;
			this.lblFileName.Text = "文件名";
			// 
			// groupBoxValue
			// 
			this.groupBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxValue.Controls.Add(this.advTreeExportParam);
			this.groupBoxValue.Location = new System.Drawing.Point(12, 178);
			this.groupBoxValue.Name = "groupBoxValue";
			this.groupBoxValue.Size = new System.Drawing.Size(541, 210);
			this.groupBoxValue.TabIndex = 2;
			this.groupBoxValue.TabStop = false;
			this.groupBoxValue.Text = "导出字段";
			this.groupBoxValue.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
			// 
			// advTreeExportParam
			// 
			this.advTreeExportParam.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.advTreeExportParam.AllowDrop = true;
			this.advTreeExportParam.AllowExternalDrop = false;
			this.advTreeExportParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.advTreeExportParam.BackColor = System.Drawing.SystemColors.Window;
			this.advTreeExportParam.BackgroundStyle.Class = "TreeBorderKey";
			this.advTreeExportParam.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.advTreeExportParam.DragDropEnabled = false;
			this.advTreeExportParam.DragDropNodeCopyEnabled = false;
			this.advTreeExportParam.ExpandWidth = 10;
			this.advTreeExportParam.FormattingEnabled = true;
			this.advTreeExportParam.Location = new System.Drawing.Point(25, 17);
			this.advTreeExportParam.Name = "advTreeExportParam";
			this.advTreeExportParam.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
			this.node1});
			this.advTreeExportParam.NodesConnector = this.nodeConnector1;
			this.advTreeExportParam.NodeStyle = this.elementStyle1;
			this.advTreeExportParam.PathSeparator = ";";
			this.advTreeExportParam.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
			this.advTreeExportParam.Size = new System.Drawing.Size(493, 185);
			this.advTreeExportParam.Styles.Add(this.elementStyle1);
			this.advTreeExportParam.TabIndex = 6;
			this.advTreeExportParam.Text = "advTree1";
			this.advTreeExportParam.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeExportParam_NodeClick);
			this.advTreeExportParam.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeExportParam_NodeDoubleClick);
			// 
			// node1
			// 
			this.node1.Expanded = true;
			this.node1.Name = "node1";
			this.node1.Text = "node1";
			// 
			// nodeConnector1
			// 
			this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
			// 
			// elementStyle1
			// 
			this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.elementStyle1.Name = "elementStyle1";
			this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
			// 
			// groupBoxMode
			// 
			this.groupBoxMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxMode.Controls.Add(this.dataGridViewMode);
			this.groupBoxMode.Controls.Add(this.radioButtonH);
			this.groupBoxMode.Controls.Add(this.radioButtonV);
			this.groupBoxMode.Location = new System.Drawing.Point(12, 396);
			this.groupBoxMode.Name = "groupBoxMode";
			this.groupBoxMode.Size = new System.Drawing.Size(541, 255);
			this.groupBoxMode.TabIndex = 3;
			this.groupBoxMode.TabStop = false;
			this.groupBoxMode.Text = "导出模板";
			this.groupBoxMode.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
			// 
			// dataGridViewMode
			// 
			this.dataGridViewMode.AllowUserToAddRows = false;
			this.dataGridViewMode.AllowUserToResizeRows = false;
			this.dataGridViewMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewMode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewMode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.col1,
			this.col2,
			this.col3,
			this.col4,
			this.col5,
			this.col6,
			this.col7,
			this.col8,
			this.col9,
			this.colFill});
			this.dataGridViewMode.Location = new System.Drawing.Point(25, 38);
			this.dataGridViewMode.Name = "dataGridViewMode";
			this.dataGridViewMode.RowHeadersVisible = false;
			this.dataGridViewMode.RowTemplate.Height = 23;
			this.dataGridViewMode.Size = new System.Drawing.Size(495, 211);
			this.dataGridViewMode.TabIndex = 5;
			// 
			// col1
			// 
			this.col1.HeaderText = "1";
			this.col1.Name = "col1";
			this.col1.ReadOnly = true;
			this.col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// col2
			// 
			this.col2.HeaderText = "2";
			this.col2.Name = "col2";
			this.col2.ReadOnly = true;
			this.col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// col3
			// 
			this.col3.HeaderText = "3";
			this.col3.Name = "col3";
			this.col3.ReadOnly = true;
			this.col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// col4
			// 
			this.col4.HeaderText = "4";
			this.col4.Name = "col4";
			this.col4.ReadOnly = true;
			this.col4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// col5
			// 
			this.col5.HeaderText = "5";
			this.col5.Name = "col5";
			this.col5.ReadOnly = true;
			this.col5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// col6
			// 
			this.col6.HeaderText = "6";
			this.col6.Name = "col6";
			this.col6.ReadOnly = true;
			this.col6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// col7
			// 
			this.col7.HeaderText = "7";
			this.col7.Name = "col7";
			this.col7.ReadOnly = true;
			this.col7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// col8
			// 
			this.col8.HeaderText = "8";
			this.col8.Name = "col8";
			this.col8.ReadOnly = true;
			this.col8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// col9
			// 
			this.col9.HeaderText = "9";
			this.col9.Name = "col9";
			this.col9.ReadOnly = true;
			this.col9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colFill
			// 
			this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colFill.HeaderText = "";
			this.colFill.Name = "colFill";
			this.colFill.ReadOnly = true;
			this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// radioButtonH
			// 
			this.radioButtonH.AutoSize = true;
			this.radioButtonH.Checked = true;
			this.radioButtonH.Location = new System.Drawing.Point(25, 17);
			this.radioButtonH.Name = "radioButtonH";
			this.radioButtonH.Size = new System.Drawing.Size(71, 16);
			this.radioButtonH.TabIndex = 4;
			this.radioButtonH.TabStop = true;
			this.radioButtonH.Text = "横向排列";
			this.radioButtonH.UseVisualStyleBackColor = true;
			this.radioButtonH.CheckedChanged += new System.EventHandler(this.radioButtonMode_CheckedChanged);
			// 
			// radioButtonV
			// 
			this.radioButtonV.AutoSize = true;
			this.radioButtonV.Location = new System.Drawing.Point(188, 17);
			this.radioButtonV.Name = "radioButtonV";
			this.radioButtonV.Size = new System.Drawing.Size(71, 16);
			this.radioButtonV.TabIndex = 3;
			this.radioButtonV.Text = "纵向排列";
			this.radioButtonV.UseVisualStyleBackColor = true;
			this.radioButtonV.CheckedChanged += new System.EventHandler(this.radioButtonMode_CheckedChanged);
			// 
			// circularProgress1
			// 
			this.circularProgress1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.circularProgress1.BackColor = System.Drawing.Color.White;
			this.circularProgress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.circularProgress1.Location = new System.Drawing.Point(220, 240);
			this.circularProgress1.Name = "circularProgress1";
			this.circularProgress1.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
			this.circularProgress1.ProgressColor = System.Drawing.Color.SpringGreen;
			this.circularProgress1.ProgressTextVisible = true;
			this.circularProgress1.Size = new System.Drawing.Size(118, 118);
			this.circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
			this.circularProgress1.TabIndex = 6;
			this.circularProgress1.Visible = false;
			// 
			// groupBoxExportType
			// 
			this.groupBoxExportType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxExportType.Controls.Add(this.radioButtonDetail);
			this.groupBoxExportType.Controls.Add(this.radioButtonStep);
			this.groupBoxExportType.Controls.Add(this.radioButtonCycle);
			this.groupBoxExportType.Location = new System.Drawing.Point(12, 86);
			this.groupBoxExportType.Name = "groupBoxExportType";
			this.groupBoxExportType.Size = new System.Drawing.Size(259, 85);
			this.groupBoxExportType.TabIndex = 1;
			this.groupBoxExportType.TabStop = false;
			this.groupBoxExportType.Text = "导出设置";
			this.groupBoxExportType.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
			// 
			// radioButtonDetail
			// 
			this.radioButtonDetail.AutoSize = true;
			this.radioButtonDetail.Location = new System.Drawing.Point(24, 61);
			this.radioButtonDetail.Name = "radioButtonDetail";
			this.radioButtonDetail.Size = new System.Drawing.Size(107, 16);
			this.radioButtonDetail.TabIndex = 2;
			this.radioButtonDetail.Text = "记录层数据导出";
			this.radioButtonDetail.UseVisualStyleBackColor = true;
			this.radioButtonDetail.CheckedChanged += new System.EventHandler(this.radioButtonDataType_CheckedChanged);
			// 
			// radioButtonStep
			// 
			this.radioButtonStep.AutoSize = true;
			this.radioButtonStep.Location = new System.Drawing.Point(24, 39);
			this.radioButtonStep.Name = "radioButtonStep";
			this.radioButtonStep.Size = new System.Drawing.Size(107, 16);
			this.radioButtonStep.TabIndex = 1;
			this.radioButtonStep.Text = "工步层数据导出";
			this.radioButtonStep.UseVisualStyleBackColor = true;
			this.radioButtonStep.CheckedChanged += new System.EventHandler(this.radioButtonDataType_CheckedChanged);
			// 
			// radioButtonCycle
			// 
			this.radioButtonCycle.AutoSize = true;
			this.radioButtonCycle.Checked = true;
			this.radioButtonCycle.Location = new System.Drawing.Point(24, 17);
			this.radioButtonCycle.Name = "radioButtonCycle";
			this.radioButtonCycle.Size = new System.Drawing.Size(107, 16);
			this.radioButtonCycle.TabIndex = 0;
			this.radioButtonCycle.TabStop = true;
			this.radioButtonCycle.Text = "循环层数据导出";
			this.radioButtonCycle.UseVisualStyleBackColor = true;
			this.radioButtonCycle.CheckedChanged += new System.EventHandler(this.radioButtonDataType_CheckedChanged);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(455, 655);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "导出";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// groupBoxData
			// 
			this.groupBoxData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxData.Controls.Add(this.radioButtonNormal);
			this.groupBoxData.Controls.Add(this.radioBtnDChgChg);
			this.groupBoxData.Controls.Add(this.radioBtnChgDChg);
			this.groupBoxData.Location = new System.Drawing.Point(291, 86);
			this.groupBoxData.Name = "groupBoxData";
			this.groupBoxData.Size = new System.Drawing.Size(262, 85);
			this.groupBoxData.TabIndex = 7;
			this.groupBoxData.TabStop = false;
			this.groupBoxData.Text = "统计方式";
			this.groupBoxData.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
			// 
			// radioButtonNormal
			// 
			this.radioButtonNormal.AutoSize = true;
			this.radioButtonNormal.Checked = true;
			this.radioButtonNormal.Location = new System.Drawing.Point(26, 17);
			this.radioButtonNormal.Name = "radioButtonNormal";
			this.radioButtonNormal.Size = new System.Drawing.Size(95, 16);
			this.radioButtonNormal.TabIndex = 5;
			this.radioButtonNormal.TabStop = true;
			this.radioButtonNormal.Text = "工步默认方式";
			this.radioButtonNormal.UseVisualStyleBackColor = true;
			this.radioButtonNormal.CheckedChanged += new System.EventHandler(this.radioButtonNormal_CheckedChanged);
			// 
			// radioBtnDChgChg
			// 
			this.radioBtnDChgChg.AutoSize = true;
			this.radioBtnDChgChg.Location = new System.Drawing.Point(26, 63);
			this.radioBtnDChgChg.Name = "radioBtnDChgChg";
			this.radioBtnDChgChg.Size = new System.Drawing.Size(71, 16);
			this.radioBtnDChgChg.TabIndex = 4;
			this.radioBtnDChgChg.Text = "先放后充";
			this.radioBtnDChgChg.UseVisualStyleBackColor = true;
			this.radioBtnDChgChg.CheckedChanged += new System.EventHandler(this.radioBtnDChgChg_CheckedChanged);
			// 
			// radioBtnChgDChg
			// 
			this.radioBtnChgDChg.AutoSize = true;
			this.radioBtnChgDChg.Location = new System.Drawing.Point(26, 39);
			this.radioBtnChgDChg.Name = "radioBtnChgDChg";
			this.radioBtnChgDChg.Size = new System.Drawing.Size(71, 16);
			this.radioBtnChgDChg.TabIndex = 3;
			this.radioBtnChgDChg.Text = "先充后放";
			this.radioBtnChgDChg.UseVisualStyleBackColor = true;
			this.radioBtnChgDChg.CheckedChanged += new System.EventHandler(this.radioBtnChgDChg_CheckedChanged);
			// 
			// checkBoxAllLayer
			// 
			this.checkBoxAllLayer.AutoSize = true;
			this.checkBoxAllLayer.Location = new System.Drawing.Point(36, 659);
			this.checkBoxAllLayer.Name = "checkBoxAllLayer";
			this.checkBoxAllLayer.Size = new System.Drawing.Size(108, 16);
			this.checkBoxAllLayer.TabIndex = 8;
			this.checkBoxAllLayer.Text = "导出所有数据层";
			this.checkBoxAllLayer.UseVisualStyleBackColor = true;
			// 
			// LgExportWnd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(565, 685);
			this.Controls.Add(this.checkBoxAllLayer);
			this.Controls.Add(this.groupBoxData);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.circularProgress1);
			this.Controls.Add(this.groupBoxMode);
			this.Controls.Add(this.groupBoxExportType);
			this.Controls.Add(this.groupBoxPath);
			this.Controls.Add(this.groupBoxValue);
			this.Name = "LgExportWnd";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "导出报表";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LgExportWnd_FormClosing);
			this.Load += new System.EventHandler(this.LgExportWnd_Load);
			this.groupBoxPath.ResumeLayout(false);
			this.groupBoxPath.PerformLayout();
			this.groupBoxValue.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.advTreeExportParam)).EndInit();
			this.groupBoxMode.ResumeLayout(false);
			this.groupBoxMode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewMode)).EndInit();
			this.groupBoxExportType.ResumeLayout(false);
			this.groupBoxExportType.PerformLayout();
			this.groupBoxData.ResumeLayout(false);
			this.groupBoxData.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
