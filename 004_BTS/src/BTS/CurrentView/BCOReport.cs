/*
 * Exports the data of the channels given to this form into an .xlsx workbook. The record tab
 * writes per-sample rows, filtered by step type, to a "Time" sheet; the step tab writes one row
 * per discharge step to a "Cycle" sheet; either can add a "graph" sheet. SetTask supplies the
 * channels, and btnExport_Click validates the path, gathers the ticked axes and starts
 * RunExportThread, which opens the NDC files and hooks the sheet-write handlers. Those handlers
 * share counters and running totals that are reset per channel, buffer cells in lsdata and then
 * stream rows in order. Calls from the worker to the UI go through Invoke or BeginInvoke, and
 * Dispose only hides the form until FormClosing allows disposal.
 */
using BTSDALib.Export;
using Common;
using Common.Nda;
using static Common.Nda.Curve;
using Common.Ndc;
using Curve;
using Microsoft.WindowsAPICodePack.Dialogs;
using MySql.Data.MySqlClient;
using Network;
using NPOI.HSSF.Util;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NPOI.OpenXmlFormats.Dml;
namespace BTS.CurrentView
{
    public partial class BCOReport : Form
    {
        /// <summary>
        /// Supplies the server address only for the remark lookup in BCOReport_Load. It must be set
        /// before the form loads; otherwise that lookup throws inside its try block and the error
        /// is only printed.
        /// </summary>
        public Client client;
        /// <summary>
        /// Step added to CycleNo for each exported step row. ExportExcel sets it to 1 divided by
        /// the step-count box, so a count of 4 gives 0.25 and four rows advance CycleNo by 1.
        /// </summary>
        private double CycleIndex = 0;
        /// <summary>
        /// True from the export click until the worker's finally block. While it is set, SetTask
        /// ignores new tasks and closing the form asks for confirmation.
        /// </summary>
        private bool _isExporting = false;
        /// <summary>
        /// Full target path built in btnExport_Click, always ending in .xlsx. The worker thread
        /// reads it again and hands it to the graph exporter as its report path.
        /// </summary>
        string strFilePath;
        string strProductVersion;
        string strDescriptionProperty;
        /// <summary>
        /// Inclusive cycle range set by SetTask, against which ExportDetialData checks each
        /// record's cycle ID. The defaults let every cycle through.
        /// </summary>
        private int _cycleFrom = 0;
        private int _cycleTo = int.MaxValue;
        /// <summary>
        /// Workbook being built by ExportExcel; the graph handler also uses it to create the chart
        /// exporter.
        /// </summary>
        XSSFWorkbook workbook;
        /// <summary>
        /// Running x value written in the first column of each step-layer row and added to CurveX.
        /// It is reset to 0 per channel, then advanced by CycleIndex after each written row.
        /// </summary>
        double CycleNo = 0;
        /// <summary>
        /// Counts steps in the step layer, or records in the record layer, for the current channel.
        /// The value 1 marks the channel's first row, whose time is shown as zero.
        /// </summary>
        int StepNumber = 0;//搁置和调序4也算一个步次
        /// <summary>
        /// In the step layer this is 1 on a discharge step and 0 otherwise. In the record layer it
        /// grows by one for each discharge record whose type differs from the channel's first
        /// record, and rows are written once it passes 1.
        /// </summary>
        int FangSerial = 0;//防止多个放电步次相连导致批次统计异常
        /// <summary>
        /// Incremented for discharge records of the record layer that get no row because FangSerial
        /// is at most 1.
        /// </summary>
        int FangNumber = 0;
        /// <summary>
        /// Step ID of the previous record in the record layer. A change of step ID resets
        /// FangSerial or, in rest mode, drops the first record of the new rest step.
        /// </summary>
        uint StepSerial = 0;
        /// <summary>
        /// Running totals carried across steps or records, so capacity, energy and time keep
        /// accumulating down a channel's rows instead of restarting per step; InitParam clears
        /// them.
        /// </summary>
        double ToTalCap = 0;
        double TotalTime = 0;
        /// <summary>
        /// Capacity, time and energy of the last record-layer row written, kept so they can be
        /// folded into the totals while the step continues.
        /// </summary>
        double LastCap = 0;
        double LastTime = 0;
        double ToTalEng = 0;
        double LastEng = 0;
        /// <summary>
        /// UI culture captured when the captions are loaded; FreshThreadLanguage copies it onto the
        /// worker thread so resource strings there match the form's language.
        /// </summary>
        System.Globalization.CultureInfo CultInfo;
        /// <summary>
        /// Set only by FormClosing once closing is allowed; until then Dispose hides the form
        /// instead of releasing it.
        /// </summary>
        private bool _allowDispose = false;
        /// <summary>
        /// Last percentage pushed to the progress ring, used to skip repeated updates of the same
        /// value.
        /// </summary>
        private int _progress = 0;
        /// <summary>
        /// Section name under which the settings are read from and written to the ini file.
        /// </summary>
        private const string ConfigApp = "BCOReportConfig";
        /// <summary>
        /// True while the record tab (index 0) is active and false on the step tab. It picks the
        /// sheet name, the export routine and the graph's x axis.
        /// </summary>
        private bool IsRecord = true;
        private BCOReportConfig Config = new BCOReportConfig();
        /// <summary>
        /// Axes ticked in the parameter grid, in grid order; they fix the column order of every
        /// channel block.
        /// </summary>
        private List<Common.Nda.Curve.AxisType> listExportData = new List<Common.Nda.Curve.AxisType>();
        /// <summary>
        /// Axes ticked in the Y grid when a graph is requested; each one gets a CurveDatas entry in
        /// CurveY.
        /// </summary>
        private List<Common.Nda.Curve.AxisType> listExportDataY = new List<Common.Nda.Curve.AxisType>();
        /// <summary>
        /// Buffered cells, each holding stream, row, column, text, cell type and style index. Rows
        /// are written from it only after all channels are done, because channel blocks are filled
        /// one after another while the sheet must be streamed row by row.
        /// </summary>
        private List<Tuple<StreamWriter, int, int, string, ST_CellType, uint>> lsdata = new List<Tuple<StreamWriter, int, int, string, ST_CellType, uint>>();
        /// <summary>
        /// X values of the channel being charted; the graph handler clears them after each channel.
        /// </summary>
        private List<double> CurveX = new List<double>();
        /// <summary>
        /// One series per ticked Y axis. Each channel's values are appended to ListData and cleared
        /// once that channel has been charted.
        /// </summary>
        private List<CurveDatas> CurveY = new List<CurveDatas>();
        /// <summary>
        /// Axes offered on the record tab. The first entry fills the fixed X row of the graph grid
        /// and the others fill the Y grid.
        /// </summary>
        private List<Common.Nda.Curve.AxisType> _RecordExcel = new List<Common.Nda.Curve.AxisType>()
        {
            Common.Nda.Curve.AxisType.AbsTime,
            Common.Nda.Curve.AxisType.Current,
            Common.Nda.Curve.AxisType.Volt,
            Common.Nda.Curve.AxisType.Eng,
            Common.Nda.Curve.AxisType.Cap
        };
        /// <summary>
        /// Axes offered on the step tab, split the same way: the first is the graph's X and the
        /// rest are its Y choices.
        /// </summary>
        private List<Common.Nda.Curve.AxisType> _StepExcel = new List<Common.Nda.Curve.AxisType>()
        {
            Common.Nda.Curve.AxisType.CycleID,
            Common.Nda.Curve.AxisType.AbsTime,
            Common.Nda.Curve.AxisType.EndVolt,
            Common.Nda.Curve.AxisType.EndCurr,
            Common.Nda.Curve.AxisType.DChgCap,
            Common.Nda.Curve.AxisType.DChgEng
        };
        /// <summary>
        /// Channels to export, set by SetTask. The index into this list is the channel's position
        /// in the sheet and selects its color in the graph.
        /// </summary>
        private List<LgExport.TaskParam> _listTask = new List<LgExport.TaskParam>();
        /// <summary>
        /// Server address used for every database and NDC path lookup in OpenAllNdcFile.
        /// </summary>
        private string _svrIP = "127.0.0.1";
        private BTSDALib.Export.BtsExcel _btsExcel = new BTSDALib.Export.BtsExcel();
        private BTSDALib.Export.ExportCustomExcel _exportCustomExcel = new BTSDALib.Export.ExportCustomExcel();
        /// <summary>
        /// Open NDC readers with their test info, keyed by each task's Chl string. OpenAllNdcFile
        /// fills it and ExportExcel closes the readers at the end.
        /// </summary>
        private Dictionary<string, Tuple<NdcFile, BTSDALib.ExportDataTestInfo>> _dicNdcFile = new Dictionary<string, Tuple<NdcFile, BTSDALib.ExportDataTestInfo>>();
        public string SvrIP { get => _svrIP; set => _svrIP = value; }

        /// <summary>
        /// Replaces the designer's default captions with resource strings for the current UI
        /// culture, then records that culture for the worker thread.
        /// </summary>
        void RefreshLanguage()
        {
            btnExport.Text = Common.Resource.Resource.export;
            chkGraph.Text = Common.Resource.Resource.exportgraph;
            groupCycleSetting.Text = Common.Resource.Resource.stepType;
            groupParameter.Text = Common.Resource.Resource.paramSet;
            tabPageUnit.Text = Common.Resource.Resource.unit;
            tabPageTimeDisPlay.Text = Common.Resource.Resource.recordLayer;
            tabPageCycleDisPlay.Text = Common.Resource.Resource.stepLayer;

            colExportIndex.HeaderText = Common.Resource.Resource.index;
            colExportCheck.HeaderText = Common.Resource.Resource.select;
            colExportValue.HeaderText = Common.Resource.Resource.param;

            colExporgrahtXIndex.HeaderText = Common.Resource.Resource.index;
            colExporgrahXCheck.HeaderText = Common.Resource.Resource.select;
            colExporgrahXValue.HeaderText = Common.Resource.Resource.param;
            colExporgrahtIndex.HeaderText = Common.Resource.Resource.index;
            colExporgrahCheck.HeaderText = Common.Resource.Resource.select;
            colExporgrahValue.HeaderText = Common.Resource.Resource.param;
            lblDir.Text = Common.Resource.Resource.exportPath;
            lblFileName.Text = Common.Resource.Resource.fileName;  //文件名
            lblXaxis.Text = Common.Resource.Resource.axisXValue + ":";
            lblYaxis.Text = Common.Resource.Resource.axisYValue + ":";
            lblStepNumber.Text = Common.Resource.Resource.CycleStepNumber;
            rbtnDisCharge.Text = Common.Resource.Resource.dchg;
            rbtnReset.Text = Common.Resource.Resource.Rest;
            lblTime.Text = Common.Resource.Resource.time;
            lblVolt.Text = Common.Resource.Resource.volt;
            lblCurr.Text = Common.Resource.Resource.curr;
            lblCap.Text = Common.Resource.Resource.cap;
            lblEng.Text = Common.Resource.Resource.eng;
            lblRadio.Text = Common.Resource.Resource.decimalPoint;
            lblUnit.Text = Common.Resource.Resource.unit;
            // Captured here so that FreshThreadLanguage, called on the worker, has the culture the
            // captions were built with.
            CultInfo = Thread.CurrentThread.CurrentUICulture;
        }

        public BCOReport()
        {
            // Grid rows, unit lists and saved settings are filled in BCOReport_Load, not here.
            InitializeComponent();
        }
        /// <summary>
        /// The order matters. The unit combo boxes need their items before InitUnitDefault sets
        /// their text, and LoadConfig must replace Config before those units are shown.
        /// </summary>
        private void BCOReport_Load(object sender, EventArgs e)
        {
            RefreshLanguage();
            // The record tab is the one selected first, so the grids start with the record-layer
            // axes.
            InitTimeDataGridView();
            InitComboBox();
            LoadConfig();
            InitUnitDefault();
            // The step-count controls belong to the step tab and stay hidden until that tab is
            // chosen.
            lblStepNumber.Visible = false;
            txtStepNumber.Visible = false;
            // Discharge filtering is the default record-layer mode.
            rbtnDisCharge.Checked = true;
            SetPoint();

            try
            {
                // With exactly one channel, the file name is prefilled from that channel's remark;
                // with several channels it stays empty.
                if (_listTask.Count == 1)
                {
                    var chkinfo = Common.MySql.GetStepChlInfo(client.SvrIP, (byte)_listTask[0].DeviceType, _listTask[0].DevID, _listTask[0].UnitID, _listTask[0].ChlID, 0, -1);
                    txtFileName.Text = chkinfo.Remark;
                }
            }
            catch (Exception ex)
            {
                // Failures here, such as a missing client, are only printed and leave the file
                // name empty.
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Moves the step-type radio panel to the label's left edge. The panel and the step-count
        /// label share one slot in the group box, and only one of them is visible per tab.
        /// </summary>
        private void SetPoint()
        {
            Point p = pnlStepType.Location;
            p.X = lblStepNumber.Location.X;
            pnlStepType.Location = p;
        }
        /// <summary>
        /// Acts on the calling thread and does nothing until RefreshLanguage has captured a
        /// culture.
        /// </summary>
        public void FreshThreadLanguage()
        {
            if (CultInfo != null)
            {
                Thread.CurrentThread.CurrentUICulture = CultInfo;
            }
        }
        /// <summary>
        /// The row must already exist; callers add it just before calling.
        /// </summary>
        public void SetValueDataGridView(DataGridView dgv, int nRowIndex, int nColIndex, object value)
        {
            dgv.Rows[nRowIndex].Cells[nColIndex].Value = value;
        }
        /// <summary>
        /// Fills the grids for the step tab. Every parameter starts ticked, and the first row's
        /// tick is locked so that axis is always exported.
        /// </summary>
        private void InitCycleDataGridView()
        {
            try
            {
                //导出参数
                dataGridViewExportMode.Rows.Clear();
                for (int i = 0; i < _StepExcel.Count; i++)
                {
                    dataGridViewExportMode.Rows.Add();
                    SetValueDataGridView(dataGridViewExportMode, i, 0, (i + 1).ToString());
                    SetValueDataGridView(dataGridViewExportMode, i, 1, true);
                    SetValueDataGridView(dataGridViewExportMode, i, 2, Common.Nda.Curve.Text(_StepExcel[i]));
                    dataGridViewExportMode.Rows[i].Cells[0].ReadOnly = true;
                    dataGridViewExportMode.Rows[i].Cells[2].ReadOnly = true;
                }
                dataGridViewExportMode.Rows[0].Cells[1].ReadOnly = true;
                //图形X轴
                dataGridViewggrahX.Rows.Clear();
                dataGridViewggrahX.Rows.Add();
                dataGridViewggrahX.Rows[0].Cells[0].Value = "1";
                dataGridViewggrahX.Rows[0].Cells[1].Value = true;
                dataGridViewggrahX.Rows[0].Cells[2].Value = Common.Nda.Curve.Text(AxisType.CycleID);
                // The X grid has a single fixed row and cannot be edited at all.
                dataGridViewggrahX.ReadOnly = true;
                //图形Y轴
                dataGridViewggrahY.Rows.Clear();
                // The Y grid lists every step axis except the first, which serves as X, so Y row i
                // shows _StepExcel[i + 1].
                for (int i = 0; i < _StepExcel.Count - 1; i++)
                {
                    dataGridViewggrahY.Rows.Add();
                    SetValueDataGridView(dataGridViewggrahY, i, 0, (i + 1).ToString());
                    SetValueDataGridView(dataGridViewggrahY, i, 1, true);
                    SetValueDataGridView(dataGridViewggrahY, i, 2, Common.Nda.Curve.Text(_StepExcel[i + 1]));
                    dataGridViewggrahY.Rows[i].Cells[0].ReadOnly = true;
                    dataGridViewggrahY.Rows[i].Cells[2].ReadOnly = true;
                }
                // The first Y row's tick is locked here, but SetDataGridViewEnable then sets the
                // read-only state of every Y tick from chkGraph.
                dataGridViewggrahY.Rows[0].Cells[1].ReadOnly = true;
                SetDataGridViewEnable(chkGraph.Checked);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("InitCycleDataGridView Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// Record-tab counterpart of InitCycleDataGridView. X is fixed to absolute time, and the Y
        /// grid lists current, voltage, energy and capacity from _RecordExcel[1..].
        /// </summary>
        private void InitTimeDataGridView()
        {
            try
            {
                //导出参数
                dataGridViewExportMode.Rows.Clear();
                for (int i = 0; i < _RecordExcel.Count; i++)
                {
                    dataGridViewExportMode.Rows.Add();
                    SetValueDataGridView(dataGridViewExportMode, i, 0, (i + 1).ToString());
                    SetValueDataGridView(dataGridViewExportMode, i, 1, true);
                    SetValueDataGridView(dataGridViewExportMode, i, 2, Common.Nda.Curve.Text(_RecordExcel[i]));
                    dataGridViewExportMode.Rows[i].Cells[0].ReadOnly = true;
                    dataGridViewExportMode.Rows[i].Cells[2].ReadOnly = true;
                }
                // Locks the tick of the time row so time is always exported on this tab.
                dataGridViewExportMode.Rows[0].Cells[1].ReadOnly = true;

                //图形X轴
                dataGridViewggrahX.Rows.Clear();
                dataGridViewggrahX.Rows.Add();
                dataGridViewggrahX.Rows[0].Cells[0].Value = "1";
                dataGridViewggrahX.Rows[0].Cells[1].Value = true;
                dataGridViewggrahX.Rows[0].Cells[2].Value = Common.Nda.Curve.Text(AxisType.AbsTime);
                dataGridViewggrahX.ReadOnly = true;
                //图形Y轴
                dataGridViewggrahY.Rows.Clear();
                // Unlike on the step tab, no Y row is locked here before SetDataGridViewEnable
                // runs.
                for (int i = 0; i < _RecordExcel.Count - 1; i++)
                {
                    dataGridViewggrahY.Rows.Add();
                    SetValueDataGridView(dataGridViewggrahY, i, 0, (i + 1).ToString());
                    SetValueDataGridView(dataGridViewggrahY, i, 1, true);
                    SetValueDataGridView(dataGridViewggrahY, i, 2, Common.Nda.Curve.Text(_RecordExcel[i + 1]));
                    dataGridViewggrahY.Rows[i].Cells[0].ReadOnly = true;
                    dataGridViewggrahY.Rows[i].Cells[2].ReadOnly = true;

                }
                SetDataGridViewEnable(chkGraph.Checked);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("InitTimeDataGridView Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// Clears the counters and running totals before a channel is exported. StepSerial and
        /// CycleIndex are kept.
        /// </summary>
        public void InitParam()
        {
            CycleNo = 0;
            StepNumber = 0;
            FangSerial = 0;
            FangNumber = 0;
            ToTalEng = 0;
            ToTalCap = 0;
            LastEng = 0;
            LastCap = 0;
            LastTime = 0;
            TotalTime = 0;
        }
        /// <summary>
        /// An empty list, or a call made during an export, is ignored and the previous tasks stay.
        /// nFrom and nTo bound the cycle IDs the record layer accepts, with both ends inclusive.
        /// </summary>
        public void SetTask(List<LgExport.TaskParam> listTask, int nFrom, int nTo)
        {
            if (listTask.Count <= 0)
            {
                return;
            }
            if (this._isExporting)
            {
                return;
            }
            this._cycleFrom = nFrom;
            this._cycleTo = nTo;
            this._listTask = listTask;
        }
        /// <summary>
        /// Shows the units and decimal counts held in Config.SysUnit. The combo boxes are drop-down
        /// lists, so a unit string that is not among their items does not become the selection.
        /// </summary>
        private void InitUnitDefault()
        {
            comboBoxTime.Text = Config.SysUnit.GetUnitStr(Common.Unit.type.time);
            comboBoxVolt.Text = Config.SysUnit.GetUnitStr(Common.Unit.type.volt);
            comboBoxCurr.Text = Config.SysUnit.GetUnitStr(Common.Unit.type.curr);
            comboBoxCap.Text = Config.SysUnit.GetUnitStr(Common.Unit.type.cap);
            comboBoxEng.Text = Config.SysUnit.GetUnitStr(Common.Unit.type.eng);
            txtRadioTime.Text = Config.SysUnit.RadioTime;
            txtRadioVolt.Text = Config.SysUnit.RadioVolt;
            txtRadioCurr.Text = Config.SysUnit.RadioCurr;
            txtRadioCap.Text = Config.SysUnit.RadioCap;
            txtRadioEng.Text = Config.SysUnit.RadioEng;
        }
        /// <summary>
        /// Walks every unit index below UnitIndex.All and adds each one to the combo box for its
        /// unit type; indexes of any other type are skipped.
        /// </summary>
        private void InitComboBox()
        {
            for (int i = 0; i < (int)Common.Unit.UnitIndex.All; i++)
            {
                switch (Common.Unit.GetUnitType((Common.Unit.UnitIndex)i))
                {
                    case Common.Unit.type.time:
                        AddComboBoxItem(comboBoxTime, i);
                        break;
                    case Common.Unit.type.volt:
                        AddComboBoxItem(comboBoxVolt, i);
                        break;
                    case Common.Unit.type.curr:
                        AddComboBoxItem(comboBoxCurr, i);
                        break;
                    case Common.Unit.type.cap:
                        AddComboBoxItem(comboBoxCap, i);
                        break;
                    case Common.Unit.type.eng:
                        AddComboBoxItem(comboBoxEng, i);
                        break;
                }
            }
        }
        /// <summary>
        /// Time units from UnitIndex.Hour upward are left out of the time list and units without a
        /// name are skipped. hhmmssms is put first, while the others keep index order.
        /// </summary>
        private void AddComboBoxItem(ComboBox combBox, int nUnitIndex)
        {
            if (combBox == comboBoxTime && nUnitIndex >= (int)Common.Unit.UnitIndex.Hour)
            {
                return;
            }
            string strUnitItem = Common.Unit.GetUnit((Common.Unit.UnitIndex)nUnitIndex);
            if (string.IsNullOrEmpty(strUnitItem))
            {
                return;
            }
            if (nUnitIndex == (int)Common.Unit.UnitIndex.hhmmssms)
            {
                combBox.Items.Insert(0, strUnitItem);
            }
            else
            {
                combBox.Items.Add(strUnitItem);
            }
        }
        /// <summary>
        /// Closing during an export needs a Yes, and any other answer cancels the close. Once
        /// closing is allowed, _allowDispose lets Dispose actually release the form.
        /// </summary>
        private void BCOReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._isExporting)
            {
                if (MessageBox.Show(Common.Resource.Resource.makeSureExit, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }
            this._allowDispose = true;
        }
        /// <summary>
        /// Recursively enables or disables every control under obj, switching containers before
        /// their children. It freezes the whole form during an export.
        /// </summary>
        private void SetEnable(Control obj, bool bEnable)
        {
            foreach (Control c in obj.Controls)
            {
                if (c.HasChildren == true)
                {
                    c.Enabled = bEnable;
                    SetEnable(c, bEnable);
                }
                else
                {
                    c.Enabled = bEnable;
                }
            }
        }
        /// <summary>
        /// Validates the inputs, collects the ticked axes, prepares the graph series and starts the
        /// export on a background thread. Each failed check shows a message and returns with
        /// nothing started.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtFileName.Text))
                {
                    System.Windows.Forms.MessageBox.Show("FileName is null");
                    return;
                }
                // Rejects names containing any of these reserved path characters before a path is
                // built.
                if (new List<string> { "\\", "/", ":", "*", "?", "\"", "<", ">", "|" }.Any(p => txtFileName.Text.Contains(p.ToString())))
                {
                    System.Windows.Forms.MessageBox.Show("The file name cannot contain illegal characters");
                    return;
                }
                // An empty directory box makes the DirectoryInfo constructor throw, which lands in
                // the catch below and is reported as an export failure.
                DirectoryInfo dir = new DirectoryInfo(txtExportDir.Text);
                if (!dir.Exists)
                {
                    System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.dirNotExist);
                    return;
                }
                // Joins directory and name with exactly one backslash; a root such as C:\ already
                // ends with one.
                if (dir.FullName.EndsWith("\\"))
                {
                    this.strFilePath = dir.FullName + txtFileName.Text;
                }
                else
                {
                    this.strFilePath = dir.FullName + "\\" + txtFileName.Text;
                }
                // The extension test ignores case: "run1" becomes "run1.xlsx", "a.XLSX" is kept,
                // and "a.xls" becomes "a.xls.xlsx".
                string strExtName = Path.GetExtension(this.strFilePath);

                if (strExtName.ToUpper() != ".XLSX")
                {
                    this.strFilePath += ".xlsx";
                }

                // The step layer cannot run without a step count, because ExportExcel divides by
                // it.
                if (!IsRecord)
                {
                    if (string.IsNullOrEmpty(txtStepNumber.Text))
                    {
                        System.Windows.Forms.MessageBox.Show("Error:Number of circulation steps is null");
                        return;
                    }
                }
                // A file that is in use is refused outright; an existing file that is free needs
                // confirmation before it is overwritten.
                if (Common.ValueValidate.IsFileUsed(this.strFilePath))
                {
                    System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.fileIsUsed);
                    return;
                }
                if (File.Exists(this.strFilePath))
                {
                    if (MessageBox.Show(Common.Resource.Resource.fileExist, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                // Rebuilt from the grid on every click. The tick cells must hold booleans for the
                // cast, and the grid set-up puts one in every row.
                listExportData.Clear();
                lsdata.Clear();
                for (int i = 0; i < dataGridViewExportMode.Rows.Count; i++)
                {
                    if ((bool)dataGridViewExportMode.Rows[i].Cells[1].Value)
                    {
                        // The axis is recovered from the displayed text, so this depends on
                        // Curve.TextToType accepting what Curve.Text produced when the grid was
                        // filled.
                        Common.Nda.Curve.AxisType item = Common.Nda.Curve.TextToType(dataGridViewExportMode.Rows[i].Cells[2].Value.ToString());
                        listExportData.Add(item);
                    }
                }
                listExportDataY.Clear();
                // Y axes are gathered only when a graph is requested. Each new series gets its
                // axis and is placed on the first Y axis.
                if (chkGraph.Checked == true)
                {
                    int index = 0;
                    for (int i = 0; i < dataGridViewggrahY.Rows.Count; i++)
                    {
                        if ((bool)dataGridViewggrahY.Rows[i].Cells[1].Value)
                        {
                            Common.Nda.Curve.AxisType item = Common.Nda.Curve.TextToType(dataGridViewggrahY.Rows[i].Cells[2].Value.ToString());
                            listExportDataY.Add(item);
                            CurveY.Add(new CurveDatas(new Common.CurveLineParam()));
                            CurveY[index].Line.AxisType = item;
                            CurveY[index].Line.YAxisType = Common.Nda.Curve.YAxisType.Y1;
                            index++;
                        }
                    }
                }

                // Copies the chosen units into Config before the worker starts, because the export
                // reads units from Config rather than from the controls.
                SaveUnit();
                _isExporting = true;
                // The form is disabled, and the progress ring reset and shown, before the thread
                // starts, so no setting can change mid-export.
                this.SetEnable(this, false);
                this.UpdateProgress(0);
                circularProgress1.Visible = true;
                // A background thread does not keep the process alive. The path is passed as the
                // start argument.
                new Thread(new ParameterizedThreadStart(RunExportThread)) { IsBackground = true }.Start(this.strFilePath);
                // Settings are saved on the UI thread while the export runs.
                SaveConfig();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("BCOReport.btnExport_Click {0}", ex.ToString()));
                MessageBox.Show(string.Format("{0}:{1}", Common.Resource.Resource.exportFailed, ex.Message));
            }
        }
        /// <summary>
        /// Worker entry point. Errors are logged and shown from this thread. The finally block
        /// clears the export flag before OnFinishExport, so the closing check no longer asks.
        /// </summary>
        private void RunExportThread(object objFilePath)
        {
            try
            {
                // The start argument is replaced with the field, which holds the same path.
                objFilePath = strFilePath;
                // The whole export is wrapped in a Common.FuncTime scope labelled with the path.
                using (new Common.FuncTime(string.Format("导出文件{0}", objFilePath), 10))
                {
                    this.ExportExcel();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(string.Format("{0}:{1}", Common.Resource.Resource.exportFailed, ex.Message));
            }
            finally
            {
                this._isExporting = false;
                this.OnFinishExport();
            }
        }

        /// <summary>
        /// Picks the export folder. The last chosen folder is remembered in BTS.ini and offered
        /// again next time if it still exists.
        /// </summary>
        private void btnExportDir_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog dialog = new CommonOpenFileDialog();
            dialog.IsFolderPicker = true;
            string strInitDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "BCOReport", "");
            if (!string.IsNullOrWhiteSpace(strInitDir) && Directory.Exists(strInitDir))
            {
                dialog.InitialDirectory = strInitDir;
            }
            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "BCOReport", dialog.FileName);
                txtExportDir.Text = dialog.FileName;
            }
            // Returns focus to this form after the dialog closes.
            this.Focus();
        }

        /// <summary>
        /// Called on the worker. Invoke blocks until FinishExport has run on the UI thread, and a
        /// disposed form or one without a handle is skipped.
        /// </summary>
        private void OnFinishExport()
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    DelegateFinishExport deleg = new DelegateFinishExport(FinishExport);
                    this.Invoke(deleg, new object());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Runs on the UI thread: it shows 100%, hides the ring, clears the name, re-enables the
        /// controls and closes. Because _isExporting is already false, closing does not ask, and
        /// FormClosing permits disposal.
        /// </summary>
        private void FinishExport(object obj)
        {
            UpdateProgress(100);
            circularProgress1.Visible = false;
            txtFileName.Text = "";
            this.SetEnable(this, true);
            Close();
        }
        /// <summary>
        /// Can be called from the worker or the UI thread; BeginInvoke queues OnUpdateProgress
        /// without waiting. obj must hold a boxed int to match the delegate.
        /// </summary>
        private void UpdateProgress(object obj)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    DelegateUpdateProgress deleg = new DelegateUpdateProgress(OnUpdateProgress);
                    this.BeginInvoke(deleg, obj);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Clamps the value to 0–100, records it and sets the ring, so 130 shows as 100 and -5 as
        /// 0.
        /// </summary>
        private void OnUpdateProgress(int nProgress)
        {
            try
            {
                if (nProgress > 100)
                {
                    nProgress = 100;
                }
                if (nProgress < 0)
                {
                    nProgress = 0;
                }
                this._progress = nProgress;
                this.circularProgress1.Value = nProgress;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Maps nCurr out of nTotal onto 0–99, leaving 100 for FinishExport, and skips repeated
        /// values. With 3 of 8 done, integer arithmetic gives 3 * 99 / 8 = 37.
        /// </summary>
        private void UpdateExportProgress(int nCurr, int nTotal)
        {
            int p = nCurr * 99 / nTotal;
            if (p == this._progress)
            {
                return;
            }
            this._progress = p;
            this.UpdateProgress(p);
        }
        /// <summary>
        /// Progress sink for file loading that scales one file's progress into that file's slice of
        /// the overall bar.
        /// </summary>
        private class LoadDataProgress : NdcFile.LoadDataProgress, BTSDALib.Export.ReportBase.IProgress
        {
            private BCOReport _parent;
            private int _fileIndex;
            private int _fileCount;
            private int _totalProgress;
            private int _progress;
            public LoadDataProgress(BCOReport parent, int nFileIndex, int nFileCount, int nTotalProgress)
            {
                _parent = parent;
                this._fileIndex = nFileIndex;
                this._fileCount = nFileCount;
                this._totalProgress = nTotalProgress;
            }
            /// <summary>
            /// Turns dPos/dTotal into a percent, places it within file _fileIndex's share of 100,
            /// then scales it by _totalProgress. For file 1 of 4 at halfway with a total of 50: 50
            /// / 4 + 1 * 100 / 4 = 37.5, and 37.5 * 50 / 100 gives 18. The file-index term uses
            /// integer division.
            /// </summary>
            public void UpdateProgress(double dPos, double dTotal)
            {
                double dp = dPos * 100 / dTotal;
                dp = dp / this._fileCount + this._fileIndex * 100 / _fileCount;
                dp = dp * _totalProgress / 100;
                // Only a change in the whole-number value is forwarded to the form.
                if ((int)(dp) == this._progress)
                {
                    return;
                }
                this._progress = (int)(dp);
                _parent.UpdateProgress(_progress);
            }
            /// <summary>
            /// Lets the export library report integer positions through the same scaling.
            /// </summary>
            void BTSDALib.Export.ReportBase.IProgress.UpdateProgress(int nPos, int nTotal)
            {
                this.UpdateProgress((double)nPos, (double)nTotal);
            }
        }
        /// <summary>
        /// Opens every channel's NDC data and creates the workbook, with sheet 0 named "Time" or
        /// "Cycle" and an optional "graph" sheet at index 1, then saves it. Rows are produced by
        /// the sheets' write handlers, not here. The NDC files are closed in finally, whether the
        /// export succeeds or fails.
        /// </summary>
        private void ExportExcel()
        {
            try
            {

                // Replaced on every export so that no reader from an earlier run is reused.
                _dicNdcFile = null;
                _dicNdcFile = this.OpenAllNdcFile();
                // Product label and description handed to CreateWorkBook together with right
                // alignment.
                strProductVersion = string.Format("BTSClient {0}({1})(R3)", this.ProductVersion.ToString(), "2021.07.02");
                strDescriptionProperty = string.Format("{0} Report", Common.SystemSet.StartMode.snormal);
                this.workbook = _btsExcel.CreateWorkBook(strProductVersion, strDescriptionProperty, NPOI.SS.UserModel.HorizontalAlignment.Right);
                if (IsRecord)
                {
                    CreateSheet(workbook, "Time", 0);
                }
                else
                {
                    // Each exported step row advances CycleNo by this step, so a count of 4 gives
                    // 0.25. The text is read from the control on this worker thread.
                    CycleIndex = 1 / Convert.ToDouble(this.txtStepNumber.Text);
                    CreateSheet(workbook, "Cycle", 0);
                }
                if (this.chkGraph.Checked)
                {
                    // The graph sheet is requested at index 1, after the data sheet.
                    CreateGraphSheet(workbook, "graph", 1);
                }
                _btsExcel.SaveExcel(workbook, this.strFilePath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                throw (ex);
            }
            finally
            {
                // Every reader opened for this export is closed and the dictionary emptied, even
                // when an error is passed on.
                foreach (var ndcFile in _dicNdcFile)
                {
                    ndcFile.Value.Item1.CloseFile();
                }
                _dicNdcFile.Clear();
            }
        }
        /// <summary>
        /// Creates the data sheet, sets column widths block by block and hooks
        /// SheetData_OnWriteSheet to produce its rows. Each channel takes one column per exported
        /// axis plus a blank spacer: with 5 axes and 2 channels, columns 0–4 and 6–10 get widths
        /// while 5 and 11 stay blank.
        /// </summary>
        private void CreateSheet(XSSFWorkbook workbook, string strSheetName, int nSheetIndex = 0)
        {
            XSSFSheet sheet = _btsExcel.CreateSheet(workbook, strSheetName, nSheetIndex);
            int ncol = 0;
            for (int i = 0; i < _listTask.Count; i++)
            {
                foreach (AxisType tp in listExportData)
                {
                    SetColWidth(sheet, ncol++, GetLgDataWidth(tp));
                }
                ncol++;
            }
            // The handler receives the sheet's output stream and writes the rows itself.
            sheet.GetCTWorksheet().sheetData.OnWriteSheet += new CT_SheetData.WriteSheetEventHandle(SheetData_OnWriteSheet);
        }
        /// <summary>
        /// Creates an empty sheet whose content, a chart, is produced by sheetgraph_OnWriteSheet.
        /// </summary>
        private void CreateGraphSheet(XSSFWorkbook workbook, string strSheetName, int nSheetIndex = 1)
        {
            XSSFSheet sheet = _btsExcel.CreateSheet(workbook, strSheetName, nSheetIndex);
            sheet.GetCTWorksheet().sheetData.OnWriteSheet += new CT_SheetData.WriteSheetEventHandle(sheetgraph_OnWriteSheet);
        }
        /// <summary>
        /// Writes the whole data sheet: the test name in row 0, then each channel's block buffered
        /// into lsdata, then the buffered cells row by row. Counters are reset per channel so
        /// totals do not carry from one channel into the next.
        /// </summary>
        private void SheetData_OnWriteSheet(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                // Row 0 goes straight to the stream because it comes before every buffered row,
                // and those start at 6.
                WriteSheetTestName(e.stream);
                if (IsRecord)
                {
                    for (int i = 0; i < _listTask.Count; i++)
                    {
                        this.InitParam();
                        this.ExportDetialData(_dicNdcFile, e.stream, e.SheetIndex, e.Sheet as XSSFSheet, i, listExportData.Count);
                        // With a graph, this sheet reports the upper half of 0–99 (channel i of n
                        // gives (i+1+n)/(2n)) and the graph handler reports the lower half;
                        // without a graph it uses the whole range.
                        if (this.chkGraph.Checked)
                        {
                            UpdateExportProgress(i + 1 + _listTask.Count, _listTask.Count * 2);
                        }
                        else
                        {
                            UpdateExportProgress(i + 1, _listTask.Count);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < _listTask.Count; i++)
                    {
                        this.InitParam();
                        this.ExportStepData(_dicNdcFile, e.stream, e.Sheet as XSSFSheet, i, listExportData.Count);
                        if (chkGraph.Checked)
                        {
                            UpdateExportProgress(i + 1 + _listTask.Count, _listTask.Count * 2);
                        }
                        else
                        {
                            UpdateExportProgress(i + 1, _listTask.Count);
                        }
                    }
                }
                // The cells of every channel are buffered in lsdata first and written here row by
                // row. The streamed sheet needs rows in ascending order, while channels are filled
                // one after another side by side. Max() throws on an empty list, and the
                // surrounding catch logs it and passes it on.
                var maxRow = lsdata.Select(x => x.Item2).Max();
                // Rows 1–5 are never written. A row with no buffered cell still gets its empty row
                // markers.
                for (int r = 6; r <= maxRow; r++)
                {
                    _btsExcel.AddRowHead(e.stream, r, 0);
                    // Within a row the cells keep their buffering order, channel 0 first and each
                    // channel's columns ascending, so the columns come out in order.
                    var list = lsdata.Where(x => x.Item2 == r).ToList();
                    for (int c = 0; c < list.Count; c++)
                    {
                        _btsExcel.AddCell(e.stream, r, list[c].Item3, list[c].Item4, list[c].Item5, list[c].Item6);
                    }
                    _btsExcel.AddRowTail(e.stream);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SheetData_OnWriteSheet Exception:" + ex.ToString());
                throw;
            }
        }
        /// <summary>
        /// Step-layer export for one channel. It builds cycle statistics for every open file,
        /// writes a label row and a title row, then walks cycle by cycle and step by step, writing
        /// a row for each discharge step and one for the channel's first step. With IsExport false
        /// nothing is buffered and the values only feed CurveX and CurveY.
        /// </summary>
        private void ExportStepData(Dictionary<string, Tuple<NdcFile, BTSDALib.ExportDataTestInfo>> dicNdcFile, StreamWriter sw, XSSFSheet sheet, int ChlIndex, int ChlColCount, bool IsExport = true)
        {
            Dictionary<string, List<Common.Nda.Curve.CycleParam>> dicCycles = new Dictionary<string, List<Common.Nda.Curve.CycleParam>>();

            using (new Common.FuncTime(string.Format("加载工步层数据"), 10, false))
            {
                // Statistics are built for all files, not only this channel's, because the
                // per-cycle step maximum below spans every channel.
                foreach (var item in dicNdcFile)
                {
                    NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                    cnd.CycleMode.CycleMode = CycleMode.Record;
                    dicCycles[item.Key] = item.Value.Item1.CycleStatisticsEx(cnd);
                }
            }

            // Number of columns one channel occupies, used to move past a cycle or step this
            // channel lacks.
            int storesCol = 0;
            if (IsExport)
            {
                storesCol = listExportData.Count;
            }
            else
            {
                storesCol = listExportDataY.Count;
            }
            int nRowIndex = 6;

            // Largest step count per cycle ID across all channels, so every channel walks the same
            // step slots; MaxCycle is the largest cycle count.
            Dictionary<uint, int> dicMaxStep = new Dictionary<uint, int>();
            int MaxCycle = 0;
            int nMaxRow = 0;
            foreach (var item in dicCycles)
            {
                int count = 0;
                foreach (var param in item.Value)
                {
                    count += param.ListStep.Count;
                    if (dicMaxStep.ContainsKey(param.CycleID))
                    {
                        if (param.ListStep.Count > dicMaxStep[param.CycleID])
                        {
                            dicMaxStep[param.CycleID] = param.ListStep.Count;
                        }
                    }
                    else
                    {
                        dicMaxStep[param.CycleID] = param.ListStep.Count;
                    }
                }
                if (count > nMaxRow)
                {
                    nMaxRow = count;
                }
                if (item.Value.Count > MaxCycle)
                {
                    MaxCycle = item.Value.Count;
                }
            }
            // Each channel's block starts at ChlIndex * (columns + 1), so with 5 columns channel 2
            // starts at column 12.
            var nColIdx = ChlIndex * (ChlColCount + 1);
            if (IsExport)
            {
                nColIdx = ChlIndex * (ChlColCount + 1);
                // Row 6 holds the channel label in the block's first column.
                var style = _btsExcel.GetCellValue(string.Format("CH{0}-{1}", _listTask[ChlIndex].UnitID, _listTask[ChlIndex].ChlID));
                lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIdx, style.v, style.t, style.s));
            }
            nRowIndex++;
            nColIdx = ChlIndex * (ChlColCount + 1);
            if (IsExport)
            {
                var style = _btsExcel.GetCellValue(string.Format("CYCLE"));
                // Row 7 starts with CYCLE, and the axis titles follow in the next columns.
                lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIdx++, style.v, style.t, style.s));
                WriteSheetCycleTitle(sw, ref nRowIndex, ref nColIdx, sheet, listExportData); // 多通道数据写行标志
            }
            nRowIndex++;
            // These counters are reset here for each channel, in addition to InitParam.
            StepNumber = 0;
            FangSerial = 0;
            CycleNo = 0;
            TotalTime = 0;
            // Cycle IDs are looked up as i + 1, so every ID from 1 to MaxCycle must occur in some
            // channel's statistics; a missing ID throws KeyNotFoundException.
            for (uint i = 0; i < MaxCycle; i++)
            {
                for (uint j = 0; j < dicMaxStep[i + 1]; j++)
                {
                    nColIdx = ChlIndex * (ChlColCount + 1);
                    // A channel without statistics, or one shorter than the slot being walked,
                    // adds no cells and does not move the row on.
                    if (dicCycles.ContainsKey(_listTask[ChlIndex].Chl))
                    {
                        List<CycleParam> listCycle = dicCycles[_listTask[ChlIndex].Chl];
                        if (listCycle.Count <= i)
                        {
                            nColIdx += storesCol;
                            continue;
                        }
                        CycleParam cycle = listCycle[(int)i];
                        if (cycle.ListStep.Count <= j)
                        {
                            nColIdx += storesCol;
                            continue;
                        }
                        // Discharge types: the row gets CycleNo in its first column, then CycleNo
                        // advances and the step values follow.
                        if (cycle.ListStep[(int)j].StepTypee == StepType.type.cc_dischg || cycle.ListStep[(int)j].StepTypee == StepType.type.cv_dischg || cycle.ListStep[(int)j].StepTypee == StepType.type.cc_disv ||
                            cycle.ListStep[(int)j].StepTypee == StepType.type.cv_disv || cycle.ListStep[(int)j].StepTypee == StepType.type.pwr_dischg)
                        {
                            StepNumber++;
                            FangSerial = 1;
                            // Only the cell type and style are taken from the cycle number; the
                            // text written is CycleNo.
                            var style = _btsExcel.GetCellValue(i + 1);
                            // CurveX receives the x value whether or not cells are being buffered.
                            CurveX.Add(CycleNo);
                            if (IsExport)
                            {
                                lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIdx++, CycleNo.ToString(), style.t, style.s));
                            }
                            CycleNo = CycleNo + CycleIndex;
                            WriteSheetStepData(sw, nRowIndex, ref nColIdx, cycle.ListStep[(int)j], IsExport);
                        }
                        else if (cycle.ListStep[(int)j].StepTypee == StepType.type.rest)
                        {
                            // A rest step writes a row only when it is the channel's first step.
                            // Later rest steps write nothing but reset FangSerial.
                            StepNumber++;
                            FangSerial = 0;
                            if (StepNumber == 1)
                            {
                                var style = _btsExcel.GetCellValue(i + 1);
                                CurveX.Add(CycleNo);
                                if (IsExport)
                                {
                                    lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIdx++, CycleNo.ToString(), style.t, style.s));
                                }
                                CycleNo = CycleNo + CycleIndex;
                                WriteSheetStepData(sw, nRowIndex, ref nColIdx, cycle.ListStep[(int)j], IsExport);
                            }
                        }
                        else
                        {
                            // Charge steps and any other types add no cells and no row.
                            nColIdx = ChlIndex * (ChlColCount + 1);
                            StepNumber++;
                            FangSerial = 0;
                        }
                    }
                    // The row moves on after the channel's first step, whatever its type, and
                    // after every discharge step. Trace with CycleIndex 0.25 and steps rest,
                    // discharge, charge, discharge: rows 8, 9 and 10 get CycleNo 0, 0.25 and 0.5,
                    // and the charge step writes nothing.
                    if (StepNumber == 1 || FangSerial == 1)
                    {
                        nRowIndex++;
                    }
                }
            }
        }
        /// <summary>
        /// Buffers one header cell per axis on row nRowIndex, each title carrying the axis's
        /// configured unit. AbsTime2 is skipped without taking a column, while any other unhandled
        /// axis is logged and leaves its column blank. CycleID is among the unhandled ones, so on
        /// the step tab the column after CYCLE stays blank.
        /// </summary>
        private void WriteSheetCycleTitle(StreamWriter sw, ref int nRowIndex, ref int nColIndex, XSSFSheet sheet, List<Common.Nda.Curve.AxisType> listExportData)
        {
            CT_Cell style;
            foreach (Common.Nda.Curve.AxisType item in listExportData)
            {
                string strUnit = Config.SysUnit.GetUnitStr(UnitType(item));
                if (item == Common.Nda.Curve.AxisType.DChgCap)
                {
                    style = _btsExcel.GetCellValue(string.Format("DIS_CAP({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.DChgEng)
                {
                    style = _btsExcel.GetCellValue(string.Format("DIS_Eng({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.TotalDCap)
                {
                    style = _btsExcel.GetCellValue(string.Format("CAP_TOTAL({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.TotalDEng)
                {
                    style = _btsExcel.GetCellValue(string.Format("Eng_TOTAL({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.DChgStartVolt)
                {
                    style = _btsExcel.GetCellValue(string.Format("DIS_StartVolt({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.DChgEndVolt)
                {
                    style = _btsExcel.GetCellValue(string.Format("EndVolt({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.TotalTime)
                {
                    style = _btsExcel.GetCellValue(string.Format("TotalTime({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.DChgTime)
                {
                    style = _btsExcel.GetCellValue(string.Format("Time({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.AbsTime)
                {
                    // The time title uses the time unit directly rather than the unit type looked
                    // up for the axis.
                    style = _btsExcel.GetCellValue(string.Format("Time({0})", Config.SysUnit.GetUnitStr(Common.Unit.type.time)));
                }
                else if (item == Common.Nda.Curve.AxisType.DisAvgVolt)
                {
                    style = _btsExcel.GetCellValue(string.Format("AvgVolt({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.DChgEndCurr)
                {
                    style = _btsExcel.GetCellValue(string.Format("EndCurr({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.EndTemp)
                {
                    style = _btsExcel.GetCellValue(string.Format("EndTemp({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.EndVolt)
                {
                    style = _btsExcel.GetCellValue(string.Format("endVolt({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.EndCurr)
                {
                    style = _btsExcel.GetCellValue(string.Format("EndCurr({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.TotalEng)
                {
                    style = _btsExcel.GetCellValue(string.Format("totalEng({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.TotalCap)
                {
                    style = _btsExcel.GetCellValue(string.Format("totalCap({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.DCapDensity)
                {
                    style = _btsExcel.GetCellValue(string.Format("DIS_CapDensity({0})", strUnit));
                }
                else if (item == Common.Nda.Curve.AxisType.Barcode)
                {
                    style = _btsExcel.GetCellValue(string.Format("Barcode"));
                }
                else if (item == AxisType.AbsTime2)
                {
                    continue;
                }
                else
                {
                    LogFile.LogErr(string.Format("暂不支持的类型:{0}", item));
                    nColIndex++;
                    continue;
                }
                // Header cells keep their own text style.
                lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIndex++, style.v, style.t, style.s));
            }
        }
        /// <summary>
        /// Buffers one step's values for every axis in listExportData, including calls made for the
        /// graph; in that case the values go only to the CurveY series of matching axes. Each
        /// number is converted to the configured unit, rounded to its decimal count and styled by
        /// that count.
        /// </summary>
        private void WriteSheetStepData(StreamWriter sw, int nRowIndex, ref int nColIndex, StepParam step, bool IsExport)
        {
            Common.Unit.UnitIndex ui;
            uint s;
            string strRadio;
            CT_Cell style = null;
            string value = "";
            foreach (Common.Nda.Curve.AxisType item in listExportData)
            {
                ui = Config.SysUnit.GetUnitIndex(UnitType(item));
                s = GetStyle(ui);
                strRadio = Config.SysUnit.GetRadioStr(ui);
                if (item == Common.Nda.Curve.AxisType.DChgCap)
                {
                    // Discharge capacity and energy are cumulative down the channel, so each row
                    // shows this step's value plus all earlier ones. Steps of 1.0 and 2.0 in raw
                    // units show the converted values of 1.0 and 3.0.
                    double val = step.DCap;
                    style = _btsExcel.GetCellValue(_btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(val + ToTalCap, ui), strRadio));
                    ToTalCap += val;
                }
                else if (item == Common.Nda.Curve.AxisType.DChgEng)
                {
                    double val = step.DEng;
                    style = _btsExcel.GetCellValue(_btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(val + ToTalEng, ui), strRadio));
                    ToTalEng += val;
                }
                else if (item == Common.Nda.Curve.AxisType.TotalDCap)
                {
                    style = _btsExcel.GetCellValue(_btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(step.TotalDCap, ui), strRadio));
                }
                else if (item == Common.Nda.Curve.AxisType.TotalDEng)
                {
                    style = _btsExcel.GetCellValue(_btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(step.TotalDEng, ui), strRadio));
                }
                else if (item == Common.Nda.Curve.AxisType.EndVolt)
                {
                    style = _btsExcel.GetCellValue(_btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(step.EndVolt, ui), strRadio));
                }
                else if (item == Common.Nda.Curve.AxisType.EndCurr)
                {
                    style = _btsExcel.GetCellValue(_btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(step.EndCurr, ui), strRadio));
                }
                else if (item == Common.Nda.Curve.AxisType.DChgStartVolt)
                {
                    style = _btsExcel.GetCellValue(_btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(step.DChgStartVolt, ui), strRadio));
                }
                else if (item == Common.Nda.Curve.AxisType.DChgEndVolt)
                {
                    style = _btsExcel.GetCellValue(_btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(step.DChgEndVolt, ui), strRadio));
                }
                else if (item == Common.Nda.Curve.AxisType.DChgTime)
                {
                    style = _btsExcel.GetCellValue(_btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(step.DChgTime, ui), strRadio));
                }
                else if (item == Common.Nda.Curve.AxisType.DisAvgVolt)
                {
                    style = _btsExcel.GetCellValue(_btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(step.DisAvgVolt, ui), strRadio));
                }
                else if (item == Common.Nda.Curve.AxisType.DChgEndCurr)
                {
                    double val = _btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(step.DChgEndCurr, ui), strRadio);
                    style = _btsExcel.GetCellValue(val);
                }
                else if (item == Common.Nda.Curve.AxisType.TotalTime)
                {
                    style = _btsExcel.GetCellValue(_btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(step.TotalTime, ui), strRadio));
                }
                else if (item == Common.Nda.Curve.AxisType.AbsTime)
                {
                    // On a rest row FangSerial is 0 and the time written is 0. On a discharge row
                    // it is this step's test time plus the time of earlier discharge rows.
                    if (FangSerial != 1)
                    {
                        double val = 0;
                        style = _btsExcel.GetCellValue(_btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(0f, ui), strRadio));
                        TotalTime += val;
                    }
                    else
                    {
                        double val = step.TestTime;
                        style = _btsExcel.GetCellValue(_btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(val + TotalTime, ui), strRadio));
                        TotalTime += val;
                    }
                }
                else if (item == Common.Nda.Curve.AxisType.EndTemp)
                {
                    style = _btsExcel.GetCellValue(_btsExcel.SetPointCount(Common.SystemUnit.ToDisplayValue(step.EndTemp, ui), strRadio));
                }
                else if (item == AxisType.AbsTime2)
                {
                    continue;
                }
                else
                {
                    LogFile.LogErr(string.Format("暂不支持的类型:{0}", item));
                    nColIndex++;
                    continue;
                }
                value = style.v;
                if (IsExport)
                {
                    // Time is divided by 1000 and formatted in the chosen time unit by
                    // GetDisPlayTime; other values keep their rounded text.
                    if (item == Common.Nda.Curve.AxisType.AbsTime)
                    {
                        int index = 0;
                        // The combo box read is marshalled to the UI thread through Invoke, which
                        // blocks this worker until it has run.
                        this.Invoke(new Action(() =>
                        {
                            index = comboBoxTime.SelectedIndex;
                        }));
                        lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIndex++, GetDisPlayTime(Convert.ToDouble(value) / 1000), style.t, s));
                    }
                    else
                    {

                        lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIndex++, value, style.t, s));
                    }
                }
                // For the graph, time is converted with IsDouble true, so it parses as a number
                // even with hh:mm:ss units.
                if (!IsExport)
                {
                    foreach (var item1 in CurveY)
                    {
                        if (item1.Line.AxisType == item)
                        {
                            if (item1.Line.AxisType == AxisType.AbsTime)
                            {
                                item1.ListData.Add(Convert.ToDouble(GetDisPlayTime(Convert.ToDouble(value) / 1000, true)));
                            }
                            else
                            {
                                item1.ListData.Add(Convert.ToDouble(value));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the chart sheet. For each channel the data are read again with IsExport false
        /// into CurveX and CurveY, plotted on shared curves and then cleared. Series are created
        /// for the first channel and reused by index j for later ones, with one color per channel,
        /// and ExportBMP finally draws all curves with the channel-to-color map.
        /// </summary>
        private void sheetgraph_OnWriteSheet(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                CycleNo = 0;
                BTSDALib.Export.ExportBCOGraph bhs = new BTSDALib.Export.ExportBCOGraph(workbook, e.Sheet as XSSFSheet);
                bhs.InitParameter();
                bhs.ReportPath = this.strFilePath;
                // Ten fixed colors come first, followed by every public static Color property
                // after the first, converted by name; Distinct drops repeats.
                List<System.Drawing.Color> colors = new List<System.Drawing.Color>() { Color.Blue, Color.Red, Color.Green, Color.Pink, Color.Orange, Color.Gray, Color.Gold, Color.DeepPink, Color.SkyBlue, Color.DarkOrange };
                PropertyInfo[] infos = null;
                infos = typeof(System.Drawing.Color).GetProperties(BindingFlags.Public | BindingFlags.Static);
                colors.AddRange(infos.Skip(1).Select(x =>
                {
                    return ColorTranslator.FromHtml(x.Name);
                }).ToList());
                colors = colors.Distinct().ToList();
          
                // Copies the form's UI culture onto the thread running this handler, so resource
                // text matches the form.
                this.FreshThreadLanguage();
                Dictionary<string, Color> chkcolor = new Dictionary<string, Color>();
                if (IsRecord)
                {
                    for (int i = 0; i < _listTask.Count; i++)
                    {
                        // InitParam is not called on this path, so only the counters that
                        // ExportDetialData resets itself start fresh for each channel.
                        this.ExportDetialData(_dicNdcFile, e.stream, e.SheetIndex, e.Sheet as XSSFSheet, i, listExportDataY.Count, false);
                        for (int j = 0; j < CurveY.Count; j++)
                        {
                            // The first channel creates each series' CurverItem and line and
                            // registers them; later channels add to the same entries by index.
                            if (i == 0)
                            {
                                CurverItem curve = CreateCurverItem(CurveY[j]);
                                string UnitStr = Config.SysUnit.GetUnitStr(Common.Unit.type.time);
                                MultiYDemo line = new MultiYDemo(curve, UnitStr, true);
                                bhs.lsCurve.Add(line);
                                bhs.lscurverItem.Add(curve);
                                // The line color comes from the channel index i, so all of one
                                // channel's lines share a color.
                                bhs.ExportGraph(CurveX, curve, CurveY[j], line, colors[i]);
                            }
                            else
                            {
                                bhs.ExportGraph(CurveX, bhs.lscurverItem[j], CurveY[j], bhs.lsCurve[j], colors[i % 140]);
                            }
                        }
                        // A unit/channel key already used by another device gets the device ID
                        // as a prefix.
                        string chkKey = $"{_listTask[i].UnitID}-{_listTask[i].ChlID}";
                        if (chkcolor.ContainsKey(chkKey)) chkKey = $"{_listTask[i].DevID}-{chkKey}";
                        chkcolor.Add(chkKey, colors[i]);
                        CurveX.Clear();
                        foreach (var dr in CurveY)
                        {
                            dr.ListData.Clear();
                        }
                        // Graph progress fills the lower half of the 0–99 range.
                        UpdateExportProgress(i + 1, _listTask.Count * 2);
                    }
                }
                else
                {
                    for (int i = 0; i < _listTask.Count; i++)
                    {
                        // Each channel's x axis restarts at cycle 0.
                        CycleNo = 0;
                        this.ExportStepData(_dicNdcFile, e.stream, e.Sheet as XSSFSheet, i, listExportDataY.Count, false);
                        for (int j = 0; j < CurveY.Count; j++)
                        {
                            if (i == 0)
                            {
                                CurverItem curve = CreateCurverItem(CurveY[j]);
                                // The x axis is labelled in cycle counts instead of a time unit.
                                string UnitStr = "Cycle Counts";
                                MultiYDemo line = new MultiYDemo(curve, UnitStr, false);
                                bhs.lsCurve.Add(line);
                                bhs.lscurverItem.Add(curve);
                                bhs.ExportGraph(CurveX, curve, CurveY[j], line, colors[i]);
                            }
                            else
                            {
                                bhs.ExportGraph(CurveX, bhs.lscurverItem[j], CurveY[j], bhs.lsCurve[j], colors[i % 140]);
                            }

                        }
                        string chkKey = $"{_listTask[i].UnitID}-{_listTask[i].ChlID}";
                        if (chkcolor.ContainsKey(chkKey)) chkKey = $"{_listTask[i].DevID}-{chkKey}";
                        chkcolor.Add(chkKey, colors[i]);
                        CurveX.Clear();
                        foreach (var dr in CurveY)
                        {
                            dr.ListData.Clear();
                        }
                        UpdateExportProgress(i + 1, _listTask.Count * 2);
                    }
                }
                // Draws every curve once all channels are in, passing the channel-to-color map.
                bhs.ExportBMP(bhs.lsCurve, chkcolor);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Export Graph fail " + ex.ToString());
                LogFile.LogErr("Export Graph fail " + ex.ToString());
                throw;
            }


        }
        /// <summary>
        /// Describes one curve for the chart. X is absolute time on the record tab and CycleID on
        /// the step tab, and there is a single line on the first Y axis.
        /// </summary>
        public CurverItem CreateCurverItem(CurveDatas item)
        {
            CurverItem curve = new CurverItem();
            if (IsRecord)
            {
                curve.XType = AxisType.AbsTime;
            }
            else
            {
                curve.XType = AxisType.CycleID;
            }
            curve.IsShow = true;
            CurverLineItem curveLineItem = new CurverLineItem();
            curveLineItem.YAxisType = "Y1";
            curveLineItem.ParamType = item.Line.AxisType;
            curveLineItem.ForeColor = item.Line.Color;
            int nUnitIndex = 0;
            // Runs on the export thread, so the time combo box is read through a blocking Invoke.
            this.Invoke(new Action(() =>
            {
                nUnitIndex = comboBoxTime.SelectedIndex;
            }));
            Common.Unit.UnitIndex ui = Config.SysUnit.GetUnitIndex(UnitType(item.Line.AxisType));
            // When the axis's configured unit is UnitIndex.Hour, the line's unit index becomes the
            // time combo's selected position plus one.
            if (ui == Common.Unit.UnitIndex.Hour)
            {
                curveLineItem.UnitIndex = (Common.Unit.UnitIndex)(nUnitIndex + 1);
            }
            else
            {
                curveLineItem.UnitIndex = ui;
            }
            curve.Y1Visable = true;
            curve.Y2Visable = false;
            curve.Y3Visable = false;
            curve.Y4Visable = false;
            curve.YName.Add(curveLineItem);
            return curve;
        }
        /// <summary>
        /// Record-layer export for one channel. It reads the channel's records in sequence order,
        /// from 1 up to the largest record count over all open files, and writes a row only for the
        /// records the chosen mode picks: rest records in rest mode, selected discharge records in
        /// discharge mode. With IsExport false the same rows feed CurveX and CurveY.
        /// </summary>
        private void ExportDetialData(Dictionary<string, Tuple<NdcFile, BTSDALib.ExportDataTestInfo>> dicNdcFile, StreamWriter sw, int nSheetIndex, XSSFSheet sheet, int ChlIndex, int ChlColCount, bool IsExport = true)
        {
            Dictionary<string, List<Common.Nda.Curve.CycleParam>> dicCycles = new Dictionary<string, List<Common.Nda.Curve.CycleParam>>();
            using (new Common.FuncTime(string.Format("加载循环层数据"), 10, false))
            {
                foreach (var item in dicNdcFile)
                {
                    NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                    dicCycles[item.Key] = item.Value.Item1.CycleStatisticsEx(cnd);
                }
            }

            // Only these three counters are reset here; the capacity and energy totals are cleared
            // only where the caller runs InitParam.
            this.FangSerial = 0;
            this.StepNumber = 0;//搁置和调序4也算一个步次
            this.TotalTime = 0;
            // When exporting, rows 6 and 7 take the channel label and the titles, so data starts
            // at row 8. The graph path starts data at row 6 but writes no cells.
            int nRowIndex = 6;
            if (IsExport)
            {
                this.WriteSheetDetailChlID(sw, ref nRowIndex, ChlIndex, ChlColCount);
                this.WriteSheetDetailDataTitle(sw, ref nRowIndex, ChlIndex, ChlColCount);
            }

            int nStartIndex = 0;
            int nEndIndex = nStartIndex;
            // The loop bound is the largest record count over all files, not only this channel's.
            foreach (var item in dicNdcFile)
            {
                if (item.Value.Item1.DataCount(0, 0, 0, 0) > nEndIndex)
                {
                    nEndIndex = (int)item.Value.Item1.DataCount(0, 0, 0, 0);
                }
            }
            // Holds the next sequence ID to read, and only the key ChlIndex is used. It starts at
            // 1 and moves up by one per pass.
            Dictionary<int, uint> dicCurrIndex = new Dictionary<int, uint>();

            string strLastStepType = "";
            for (int offset = nStartIndex; offset < nEndIndex; offset++)
            {
                // Rows stop at 1048556, and any remaining records are left out.
                if (nRowIndex >= 1048556)
                {
                    break;
                }
                var nColIdx = ChlIndex * (1 + ChlColCount);
                // A channel whose file did not open writes nothing, and the loop runs on to the
                // end.
                if (dicNdcFile.ContainsKey(_listTask[ChlIndex].Chl))
                {
                    NdcFile ndc = dicNdcFile[_listTask[ChlIndex].Chl].Item1;
                    Common.DevType.type devType = dicNdcFile[_listTask[ChlIndex].Chl].Item2.DevType;
                    if (!dicCurrIndex.ContainsKey(ChlIndex))
                    {
                        dicCurrIndex[ChlIndex] = (uint)offset + 1;
                    }
                    // Moves the reader to the record at this sequence ID; the step type and ID
                    // below are read from that position.
                    ndc.Seek(0, dicCurrIndex[ChlIndex], 0, 0);
                    if (ndc.IsOK())
                    {
                        uint cycleID = GetCycleID(dicCycles, _listTask[ChlIndex].Chl, ndc.SeqID());
                        // A record whose cycle ID lies outside the SetTask range makes the reader
                        // seek to sequence 0 before its step type is read.
                        if (cycleID < this._cycleFrom || cycleID > this._cycleTo)
                        {
                            ndc.Seek(0, 0, 0, 0);
                        }
                    }

                    // Types without a label all share "--", so a switch between two such types
                    // does not count as a change of type.
                    string strStepType = GetLgStepType((Common.StepType.type)ndc.StepType());
                    uint nStepID = ndc.StepID();
                    // Rest mode. rbtnReset is read from the worker thread.
                    if (rbtnReset.Checked)
                    {

                        // Every rest record counts in StepNumber. For step IDs other than 1, the
                        // first record of each new step only adds the previous row's time to
                        // TotalTime and is skipped; the later records of that step get rows.
                        if (ndc.StepType() == (byte)Common.StepType.type.rest)
                        {
                            this.StepNumber++;
                            if (nStepID == 1)
                            {
                                this.StepSerial = nStepID;
                            }
                            else
                            {
                                if (StepSerial != nStepID)
                                {
                                    TotalTime += LastTime;
                                    dicCurrIndex[ChlIndex]++;
                                    this.StepSerial = nStepID;
                                    continue;
                                }
                                else
                                {
                                    this.StepSerial = nStepID;
                                }
                            }
                            List<Common.Nda.Curve.CycleParam> listCycle = null;
                            if (dicCycles.ContainsKey(_listTask[ChlIndex].Chl))
                            {
                                listCycle = dicCycles[_listTask[ChlIndex].Chl];
                            }
                            if (IsExport)
                            {
                                for (int i = 0; i < listExportData.Count; i++)
                                {
                                    AddDetailCell(sw, listExportData[i], listCycle, ndc, dicCurrIndex[ChlIndex], nRowIndex, ref nColIdx, devType, IsExport);
                                }
                                nRowIndex++;
                            }
                            else
                            {
                                for (int i = 0; i < this.listExportDataY.Count; i++)
                                {
                                    AddDetailCell(sw, listExportDataY[i], listCycle, ndc, dicCurrIndex[ChlIndex], nRowIndex, ref nColIdx, devType, IsExport);
                                }
                                // Time is added last as the x value, since the Y axes of this tab
                                // never include it.
                                AddDetailCell(sw, AxisType.AbsTime, listCycle, ndc, dicCurrIndex[ChlIndex], nRowIndex, ref nColIdx, devType, IsExport);
                                nRowIndex++;
                            }
                        }
                        // Advances to the next sequence ID; once it passes nEndIndex, the method
                        // returns.
                        dicCurrIndex[ChlIndex]++;
                        bool boNext = true;
                        foreach (var item in dicCurrIndex)
                        {
                            if (item.Value <= nEndIndex)
                            {
                                boNext = false;
                            }
                        }
                        if (boNext)
                        {
                            return;
                        }
                    }
                    else if (rbtnDisCharge.Checked)
                    {
                        // Discharge mode. The first pass only records the first record's type and
                        // step ID. strLastStepType is not updated afterwards, so the type changes
                        // below are measured against that first record.
                        if (offset == 0)
                        {
                            strLastStepType = strStepType;
                            this.StepSerial = nStepID;
                        }
                        else
                        {
                            // A new step ID restarts FangSerial. Within the same step, while
                            // FangSerial is exactly 1, the last row's capacity, energy and time
                            // are added to the running totals.
                            if (StepSerial != nStepID)
                            {
                                FangSerial = 0;
                                StepSerial = nStepID;
                            }
                            else
                            {
                                if (FangSerial == 1)
                                {
                                    ToTalCap += LastCap;
                                    ToTalEng += LastEng;
                                    TotalTime += LastTime;
                                }
                            }
                            // Only a record whose type differs from the first record's type
                            // advances StepNumber and, when it is a discharge type, FangSerial.
                            if (strLastStepType != strStepType)
                            {
                                if (ndc.StepType() == (byte)Common.StepType.type.cc_dischg || ndc.StepType() == (byte)Common.StepType.type.cv_dischg || ndc.StepType() == (byte)Common.StepType.type.cv_disv || ndc.StepType() == (byte)Common.StepType.type.cc_disv || ndc.StepType() == (byte)Common.StepType.type.pwr_dischg)
                                {
                                    FangSerial += 1;
                                }
                                StepNumber += 1;
                                // When StepNumber first reaches 1, a row is written for the
                                // previous record (sequence ID minus one), and its time shows as
                                // 0. In the graph path the x value is read from the current
                                // record.
                                if (StepNumber == 1)
                                {
                                    List<Common.Nda.Curve.CycleParam> listCycle = null;
                                    if (dicCycles.ContainsKey(_listTask[ChlIndex].Chl))
                                    {
                                        listCycle = dicCycles[_listTask[ChlIndex].Chl];
                                    }
                                    if (IsExport)
                                    {
                                        for (int i = 0; i < listExportData.Count; i++)
                                        {
                                            AddDetailCell(sw, listExportData[i], listCycle, ndc, dicCurrIndex[ChlIndex] - 1, nRowIndex, ref nColIdx, devType, IsExport);
                                        }
                                        nColIdx = ChlIndex * (1 + ChlColCount);
                                        nRowIndex++;
                                    }
                                    else
                                    {
                                        for (int i = 0; i < this.listExportDataY.Count; i++)
                                        {
                                            AddDetailCell(sw, listExportDataY[i], listCycle, ndc, dicCurrIndex[ChlIndex] - 1, nRowIndex, ref nColIdx, devType, IsExport);
                                        }
                                        AddDetailCell(sw, AxisType.AbsTime, listCycle, ndc, dicCurrIndex[ChlIndex], nRowIndex, ref nColIdx, devType, IsExport);
                                        nColIdx = ChlIndex * (1 + ChlColCount);
                                        nRowIndex++;
                                    }
                                }
                            }
                        }
                        if (ndc.StepType() == (byte)Common.StepType.type.cc_dischg || ndc.StepType() == (byte)Common.StepType.type.cv_dischg || ndc.StepType() == (byte)Common.StepType.type.cv_disv || ndc.StepType() == (byte)Common.StepType.type.cc_disv || ndc.StepType() == (byte)Common.StepType.type.pwr_dischg)
                        {
                            // A discharge record writes a row once FangSerial is above 1;
                            // otherwise it is only counted in FangNumber.
                            if (FangSerial > 1)
                            {
                                List<Common.Nda.Curve.CycleParam> listCycle = null;
                                if (dicCycles.ContainsKey(_listTask[ChlIndex].Chl))
                                {
                                    listCycle = dicCycles[_listTask[ChlIndex].Chl];
                                }
                                if (IsExport)
                                {
                                    for (int i = 0; i < listExportData.Count; i++)
                                    {
                                        AddDetailCell(sw, listExportData[i], listCycle, ndc, dicCurrIndex[ChlIndex], nRowIndex, ref nColIdx, devType, IsExport);
                                    }
                                    nRowIndex++;
                                }
                                else
                                {
                                    for (int i = 0; i < this.listExportDataY.Count; i++)
                                    {
                                        AddDetailCell(sw, listExportDataY[i], listCycle, ndc, dicCurrIndex[ChlIndex], nRowIndex, ref nColIdx, devType, IsExport);
                                    }
                                    AddDetailCell(sw, AxisType.AbsTime, listCycle, ndc, dicCurrIndex[ChlIndex], nRowIndex, ref nColIdx, devType, IsExport);
                                    nRowIndex++;
                                }
                            }
                            else
                            {
                                FangNumber++;
                            }
                        }
                        // Advances the sequence, and the loop ends once it passes nEndIndex.
                        dicCurrIndex[ChlIndex]++;
                        bool boNext = true;
                        foreach (var item in dicCurrIndex)
                        {
                            if (item.Value <= nEndIndex)
                            {
                                boNext = false;
                            }
                        }
                        if (boNext)
                        {
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Buffers the record-layer title row. Most titles show the UnitIndex name from
        /// GetLgUnitIndex, while time uses the unit string.
        /// </summary>
        private void WriteSheetDetailDataTitle(StreamWriter sw, ref int nRowIndex, int ChlIndex, int ChlColCount)
        {
            var nColIdx = ChlIndex * (ChlColCount + 1);
            foreach (Common.Nda.Curve.AxisType item in listExportData)
            {
                var style = _btsExcel.GetCellValue(GetLgDataType(item));
                lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIdx++, style.v, style.t, style.s));
            }
            nRowIndex++;
        }
        /// <summary>
        /// Buffers one record-layer cell for axisType at (nRowIndex, nColIndex) and moves nColIndex
        /// on by one; when IsExport is false it adds the value to the matching CurveY series
        /// instead. Auxiliary temperature is read with Seek's first argument set to 1, every other
        /// axis with 0.
        /// </summary>
        private void AddDetailCell(StreamWriter sw, Common.Nda.Curve.AxisType axisType, List<Common.Nda.Curve.CycleParam> listCycle, NdcFile ndc, uint nSeqID, int nRowIndex, ref int nColIndex, Common.DevType.type devType, bool IsExport)
        {
            int index;
            string value = "";
            CT_Cell style;
            uint s = GetStyle(GetLgUnitIndex(axisType));
            string rs = Config.SysUnit.GetRadioStr(GetLgUnitIndex(axisType));
            if (axisType == AxisType.AuxChlTemp1)
            {
                ndc.Seek(1, nSeqID, 0, 0);
            }
            else
            {
                ndc.Seek(0, nSeqID, 0, 0);
            }
            // A record that cannot be read leaves an empty cell, so later columns keep their
            // places.
            if (!ndc.IsOK())
            {
                style = _btsExcel.GetCellValue("");
                if (IsExport)
                {
                    lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIndex++, style.v, style.t, s));
                }
                return;
            }
            double dTotalCap = 0;
            double dTotalEng = 0;
            double dTotalTime = 0;
            double dCCap = 0;
            double dDCap = 0;
            double dCEng = 0;
            double dDEng = 0;
            int nStepIndex = 0;
            uint nCycleID = 0;
            // Looks up the totals of the step before this record in its cycle. They stay 0 for a
            // cycle's first step or when no statistics exist.
            if (listCycle != null)
            {
                GetLastStepTotalCapEng(listCycle, ndc.SeqID(), ndc.StepType(), ref dTotalCap, ref dTotalEng, ref dTotalTime, ref dCCap, ref dDCap, ref dCEng, ref dDEng, ref nStepIndex, ref nCycleID);
            }
            // Builds the timestamp from the record's date fields. An impossible date, such as
            // month 0, throws, is logged and leaves an empty cell. This cell keeps its text style.
            if (axisType == AxisType.MAbsTime)
            {
                try
                {
                    style = _btsExcel.GetCellValue(new DateTime((int)ndc.ATimeYear(), (int)ndc.ATimeMonth(), (int)ndc.ATimeDay(), (int)ndc.ATimeHour(), (int)ndc.ATimeMin(), (int)ndc.ATimeSec()).ToString("yyyy-MM-ddTHH:mm:ss"));
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("ExportDetialData {0} {1}-{2}-{3} {4}:{5}:{6}, seqID:{7}", ex.Message,
                                                  ndc.ATimeYear(), ndc.ATimeMonth(), ndc.ATimeDay(),
                                                  ndc.ATimeHour(), ndc.ATimeMin(), ndc.ATimeSec(),
                                                  ndc.SeqID()));
                    style = _btsExcel.GetCellValue("");
                }
                if (IsExport)
                {
                    lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIndex++, style.v, style.t, style.s));
                }
            }
            else if (axisType == AxisType.DChgCap)
            {
                // Discharge capacity is the previous step's cumulative discharge capacity plus
                // this record's value, both in display units: 1.2 + 0.3 gives 1.5 before rounding.
                double d = Common.SystemUnit.ToDisplayValue(dDCap, GetLgUnitIndex(axisType)) + Common.Nda.Curve.ToDisplayValue(ndc, Common.Nda.Curve.AxisType.DChgCap, GetLgUnitIndex(axisType));
                d = _btsExcel.SetPointCount(d, rs);
                style = _btsExcel.GetCellValue(d);
                value = style.v;
                if (IsExport)
                {
                    lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIndex++, style.v, style.t, s));
                }
            }
            else if (axisType == AxisType.DChgEng)
            {
                double d = Common.SystemUnit.ToDisplayValue(dDEng, GetLgUnitIndex(axisType)) + Common.Nda.Curve.ToDisplayValue(ndc, Common.Nda.Curve.AxisType.DChgEng, GetLgUnitIndex(axisType));
                d = _btsExcel.SetPointCount(d, rs);
                style = _btsExcel.GetCellValue(d);
                value = style.v;
                if (IsExport)
                {
                    lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIndex++, style.v, style.t, s));
                }

            }
            else if (axisType == AxisType.AbsTime)
            {
                // Time: while StepNumber is 1 it shows 0. Later rows add TotalTime to this
                // record's time, divide by 1000 and format the result. For the graph the text is
                // numeric and becomes the x value.
                double d = Common.Nda.Curve.ToDisplayValue(ndc, Common.Nda.Curve.AxisType.AbsTime, GetLgUnitIndex(Common.Nda.Curve.AxisType.AbsTime));
                d = _btsExcel.SetPointCount(d, rs);
                style = _btsExcel.GetCellValue(d);
                if (StepNumber == 1)
                {
                    LastTime = 0;
                    value = "0";
                }
                else
                {
                    LastTime = Convert.ToDouble(style.v);
                    value = (LastTime + TotalTime).ToString();
                    value = GetDisPlayTime(Convert.ToDouble(value) / 1000, !IsExport);
                }
                if (IsExport)
                {
                    index = 0;
                    this.Invoke(new Action(() =>
                    {
                        index = comboBoxTime.SelectedIndex;
                    }));
                    lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIndex++, value, style.t, s));
                }
                else
                {
                    CurveX.Add(Convert.ToDouble(value));
                }
            }
            else if (axisType == AxisType.Cap)
            {
                double d = Common.Nda.Curve.ToDisplayValue(ndc, axisType, GetLgUnitIndex(axisType));
                d = _btsExcel.SetPointCount(d, rs);
                style = _btsExcel.GetCellValue(d);
                // Capacity and energy add the running totals to the record's value. LastCap and
                // LastEng keep the record's own value, which ExportDetialData later folds into the
                // totals.
                LastCap = Convert.ToDouble(style.v);
                value = (LastCap + ToTalCap).ToString();
                if (IsExport)
                {
                    lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIndex++, value.ToString(), style.t, s));
                }
            }
            else if (axisType == AxisType.Eng)
            {
                double d = Common.Nda.Curve.ToDisplayValue(ndc, axisType, GetLgUnitIndex(axisType));
                d = _btsExcel.SetPointCount(d, rs);
                style = _btsExcel.GetCellValue(d);
                LastEng = Convert.ToDouble(style.v);
                value = (LastEng + ToTalEng).ToString();
                if (IsExport)
                {
                    lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIndex++, value.ToString(), style.t, s));
                }

            }
            else
            {

                double d = Common.Nda.Curve.ToDisplayValue(ndc, axisType, GetLgUnitIndex(axisType));
                d = _btsExcel.SetPointCount(d, rs);
                style = _btsExcel.GetCellValue(d);
                value = style.v;
                if (IsExport)
                {
                    lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIndex++, value.ToString(), style.t, s));
                }
            }
            // Chart values are parsed from the text. Text that is not a number, such as the empty
            // value MAbsTime leaves, is stored as 0.
            if (!IsExport)
            {
                foreach (var item in CurveY)
                {
                    if (item.Line.AxisType == axisType)
                    {
                        try
                        {
                            item.ListData.Add(Convert.ToDouble(value));
                        }
                        catch
                        {
                            item.ListData.Add(0);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Finds the step whose sequence range holds nSeqID and returns the totals of the step
        /// before it in the same cycle, chosen by step type: charge uses the charge totals,
        /// discharge the discharge totals, and anything else charge minus discharge. A rest after a
        /// step with TotalCCap 2.0 and TotalDCap 1.5 gets 0.5.
        /// </summary>
        private void GetLastStepTotalCapEng(List<CycleParam> listCycle, uint nSeqID, byte btStepType, ref double dTotalCap, ref double dTotalEng, ref double dTotalTime, ref double dTotalCCap, ref double dTotalDCap, ref double dTotalCEng, ref double dTotalDEng, ref int nStepIndex, ref uint nCycleID)
        {
            dTotalCap = 0;
            dTotalEng = 0;
            dTotalTime = 0;
            foreach (Common.Nda.Curve.CycleParam cycle in listCycle)
            {
                for (int i = 0; i < cycle.ListStep.Count; i++)
                {
                    if (cycle.ListStep[i].StartSeqID <= nSeqID && cycle.ListStep[i].EndSeqID >= nSeqID)
                    {
                        dTotalTime = cycle.ListStep[i].LastStepTotalTime;
                        nStepIndex = cycle.ListStep[i].StepIndex;
                        nCycleID = cycle.CycleID;
                        // A cycle's first step has no earlier step, so its totals stay at the
                        // reset values, and the per-direction totals keep the caller's values.
                        if (i > 0)
                        {
                            if (Common.StepType.IsCharge((Common.StepType.type)btStepType))
                            {
                                dTotalCap = cycle.ListStep[i - 1].TotalCCap;
                                dTotalEng = cycle.ListStep[i - 1].TotalCEng;
                            }
                            else if (Common.StepType.IsDisCharge((Common.StepType.type)btStepType))
                            {
                                dTotalCap = cycle.ListStep[i - 1].TotalDCap;
                                dTotalEng = cycle.ListStep[i - 1].TotalDEng;
                            }
                            else
                            {
                                dTotalCap = cycle.ListStep[i - 1].TotalCCap - cycle.ListStep[i - 1].TotalDCap;
                                dTotalEng = cycle.ListStep[i - 1].TotalCEng - cycle.ListStep[i - 1].TotalDEng;
                            }
                            dTotalCCap = cycle.ListStep[i - 1].TotalCCap;
                            dTotalDCap = cycle.ListStep[i - 1].TotalDCap;
                            dTotalCEng = cycle.ListStep[i - 1].TotalCEng;
                            dTotalDEng = cycle.ListStep[i - 1].TotalDEng;
                        }
                        // This break leaves only the step loop. Later cycles are still scanned,
                        // and a later match overwrites the results.
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Formats a time in seconds for the configured time unit, rounding h and min to RadioTime
        /// decimals, or 0 decimals if that text is not a number. 5400 s gives 1.5 in h and 90 in
        /// min. IsDouble keeps hh:mm:ss units as a plain number for charting.
        /// </summary>
        public string GetDisPlayTime(double time = 0, bool IsDouble = false)
        {
            string value = "0";
            int nRadio;
            nRadio = int.TryParse(Config.SysUnit.RadioTime, out nRadio) ? nRadio : 0;
            string time0 = Config.SysUnit.GetUnitStr(Common.Unit.type.time);
            switch (time0)
            {
                case "h":
                    value = Math.Round(Convert.ToDouble(time) / 3600.0, nRadio).ToString();
                    break;
                case "min":
                    value = Math.Round(Convert.ToDouble(time) / 60.0, nRadio).ToString();
                    break;
                case "ms":
                    // Milliseconds and seconds are not rounded.
                    value = (time * 1000).ToString();
                    break;
                case "s":
                    value = time.ToString();
                    break;
                case "hhmmssms":
                    if (IsDouble)
                    {
                        value = time.ToString();
                    }
                    else 
                    { 
                        // Casting to int truncates fractions, and the hours include whole days.
                        // Example: 90061 s becomes "25:01:01:00".
                        TimeSpan sp = new TimeSpan(0, 0, (int)time);
                        value =((int)sp.TotalHours).ToString().PadLeft(2, '0') + ":" + sp.Minutes.ToString().PadLeft(2, '0') + ":" + sp.Seconds.ToString().PadLeft(2, '0') + ":00";
                    }
                    break;
                // Any other unit name is formatted like hhmmssms.
                default:
                    if (IsDouble)
                    {
                        value = time.ToString();
                    }
                    else 
                    {
                        TimeSpan sp = new TimeSpan(0, 0, (int)time);
                        value = ((int)sp.TotalHours).ToString().PadLeft(2, '0') + ":" + sp.Minutes.ToString().PadLeft(2, '0') + ":" + sp.Seconds.ToString().PadLeft(2, '0') + ":00";
                    }
                    break;
            }
            return value;
        }
        /// <summary>
        /// Style index for a unit's decimal count, so cells show the configured number of decimals.
        /// </summary>
        private uint GetStyle(Common.Unit.UnitIndex u)
        {
            int r = Config.SysUnit.GetRadio(u, 1000);
            return _btsExcel.GetStyle(r);
        }
        private Common.Unit.UnitIndex GetLgUnitIndex(Common.Nda.Curve.AxisType t)
        {
            return Config.SysUnit.GetUnitIndex(UnitType(t));
        }
        /// <summary>
        /// Short labels used to detect step-type changes in the record layer. Types not listed,
        /// such as cc_disv or pwr_dischg, map to "--".
        /// </summary>
        private string GetLgStepType(Common.StepType.type t)
        {
            string strStepType = "--";
            switch (t)
            {
                case Common.StepType.type.cc_chg:
                    strStepType = "CC/C";
                    break;
                case Common.StepType.type.cv_chg:
                    strStepType = "CV/C";
                    break;
                case Common.StepType.type.cccv_chg:
                    strStepType = "CC/CV/C";
                    break;
                case Common.StepType.type.rest:
                    strStepType = "CC/R";
                    break;
                case Common.StepType.type.cc_dischg:
                    strStepType = "CC/D";
                    break;
                case Common.StepType.type.cv_dischg:
                    strStepType = "CV/D";
                    break;
                case Common.StepType.type.DCIR:
                    break;
                case Common.StepType.type.loop:
                    break;
            }
            return strStepType;
        }
        /// <summary>
        /// Returns the cycle whose steps cover nSeqID, taking the last match when several do. It
        /// returns 0 when the channel has no statistics or no step covers the ID.
        /// </summary>
        private uint GetCycleID(Dictionary<string, List<CycleParam>> dicCycles, string strChlKey, uint nSeqID)
        {
            if (!dicCycles.ContainsKey(strChlKey))
            {
                return 0;
            }
            uint nCycleID = 0;
            foreach (CycleParam cycle in dicCycles[strChlKey])
            {
                for (int i = 0; i < cycle.ListStep.Count; i++)
                {
                    if (cycle.ListStep[i].StartSeqID <= nSeqID && cycle.ListStep[i].EndSeqID >= nSeqID)
                    {
                        nCycleID = cycle.CycleID;
                        break;
                    }
                }
            }
            return nCycleID;
        }
        /// <summary>
        /// Record-layer column titles, with an empty title for any axis not listed. Titles that
        /// carry a unit format the UnitIndex value by its name.
        /// </summary>
        private string GetLgDataType(Common.Nda.Curve.AxisType t)
        {
            string strType = string.Empty;
            switch (t)
            {
                case Common.Nda.Curve.AxisType.AbsTime:
                    strType = string.Format("Time({0})", Config.SysUnit.GetUnitStr(Common.Unit.type.time));
                    break;
                case Common.Nda.Curve.AxisType.TotalTime:
                    strType = string.Format("TotalTime({0})", GetLgUnitIndex(t));
                    break;
                case Common.Nda.Curve.AxisType.Volt:
                    strType = string.Format("Voltage({0})", GetLgUnitIndex(t));
                    break;
                case Common.Nda.Curve.AxisType.Current:
                    strType = string.Format("Current({0})", GetLgUnitIndex(t));
                    break;
                case Common.Nda.Curve.AxisType.Cap:
                    strType = string.Format("Capacity({0})", GetLgUnitIndex(t));
                    break;
                case Common.Nda.Curve.AxisType.TotalCap:
                    strType = string.Format("Capacity_Total({0})", GetLgUnitIndex(t));
                    break;
                case Common.Nda.Curve.AxisType.Eng:
                    strType = string.Format("Energy({0})", GetLgUnitIndex(t));
                    break;
                case Common.Nda.Curve.AxisType.TotalEng:
                    strType = string.Format("Energy_Total({0})", GetLgUnitIndex(t));
                    break;
                case Common.Nda.Curve.AxisType.Power:
                    strType = string.Format("Power({0})", GetLgUnitIndex(t));
                    break;
                case Common.Nda.Curve.AxisType.MAbsTime:
                    strType = string.Format("AbsTime");
                    break;
                case Common.Nda.Curve.AxisType.AuxChlTemp1:
                    strType = string.Format("AuxTemp");
                    break;
                case Common.Nda.Curve.AxisType.RealChgCap:
                    strType = string.Format("Capacity_CHG({0})", GetLgUnitIndex(t));
                    break;
                case Common.Nda.Curve.AxisType.DChgCap:
                    strType = string.Format("Capacity_DCHG({0})", GetLgUnitIndex(t));
                    break;
                case Common.Nda.Curve.AxisType.RealChgEng:
                    strType = string.Format("Energy_CHG({0})", GetLgUnitIndex(t));
                    break;
                case Common.Nda.Curve.AxisType.DChgEng:
                    strType = string.Format("Energy_DCHG({0})", GetLgUnitIndex(t));
                    break;
                case Common.Nda.Curve.AxisType.Index:
                    strType = string.Format("Index");
                    break;
                case Common.Nda.Curve.AxisType.StepIndex:
                    strType = string.Format("StepIndex");
                    break;
                case Common.Nda.Curve.AxisType.StepID:
                    strType = string.Format("StepID");
                    break;
                case Common.Nda.Curve.AxisType.CycleID:
                    strType = string.Format("CycleID");
                    break;
                case Common.Nda.Curve.AxisType.EndCurr:
                    strType = string.Format("EndCurr({0})", GetLgUnitIndex(t));
                    break;
                case Common.Nda.Curve.AxisType.EndVolt:
                    strType = string.Format("endVolt({0})", GetLgUnitIndex(t));
                    break;
                case Common.Nda.Curve.AxisType.AbsTime2:
                    strType = string.Format("Cycle No");
                    break;
            }
            return strType;
        }
        /// <summary>
        /// Writes row 0 directly: the label and the first task's test name, which stands for every
        /// channel.
        /// </summary>
        private void WriteSheetTestName(StreamWriter sw)
        {
            _btsExcel.AddRowHead(sw, 0, 0);
            int nColIdx = 0;
            var style = _btsExcel.GetCellValue("Test Name");
            _btsExcel.AddCell(sw, 0, nColIdx++, style.v, style.t, style.s);
            style = _btsExcel.GetCellValue(_listTask[0].TestName);
            _btsExcel.AddCell(sw, 0, nColIdx++, style.v, style.t, style.s);
            _btsExcel.AddRowTail(sw);
        }
        /// <summary>
        /// Row label for a channel block in the record layer, buffered at the block's first column.
        /// It uses an underscore where the step layer uses a hyphen.
        /// </summary>
        private void WriteSheetDetailChlID(StreamWriter sw, ref int nRowIndex, int ChlIndex, int ChlColCount)
        {
            var nColIdx = ChlIndex * (ChlColCount + 1);
            var style = _btsExcel.GetCellValue(string.Format("CH{0}_{1}", _listTask[ChlIndex].UnitID, _listTask[ChlIndex].ChlID));
            lsdata.Add(new Tuple<StreamWriter, int, int, string, ST_CellType, uint>(sw, nRowIndex, nColIdx, style.v, style.t, style.s));
            nRowIndex++;
        }
        /// <summary>
        /// Column width in characters for each axis; unlisted axes get 10.
        /// </summary>
        private int GetLgDataWidth(Common.Nda.Curve.AxisType t)
        {
            int nWidth = 10;
            switch (t)
            {
                case Common.Nda.Curve.AxisType.AbsTime:
                    nWidth = 10;
                    break;
                case Common.Nda.Curve.AxisType.TotalTime:
                    nWidth = 16;
                    break;
                case Common.Nda.Curve.AxisType.Volt:
                    nWidth = 16;
                    break;
                case Common.Nda.Curve.AxisType.Current:
                    nWidth = 16;
                    break;
                case Common.Nda.Curve.AxisType.Cap:
                    nWidth = 13;
                    break;
                case Common.Nda.Curve.AxisType.TotalCap:
                    nWidth = 19;
                    break;
                case Common.Nda.Curve.AxisType.Eng:
                    nWidth = 11;
                    break;
                case Common.Nda.Curve.AxisType.TotalEng:
                    nWidth = 17;
                    break;
                case Common.Nda.Curve.AxisType.Power:
                    nWidth = 10;
                    break;
                case Common.Nda.Curve.AxisType.MAbsTime:
                    nWidth = 20;
                    break;
                case Common.Nda.Curve.AxisType.AuxChlTemp1:
                    nWidth = 15;
                    break;
                case Common.Nda.Curve.AxisType.RealChgCap:
                    nWidth = 19;
                    break;
                case Common.Nda.Curve.AxisType.DChgCap:
                    nWidth = 19;
                    break;
                case Common.Nda.Curve.AxisType.RealChgEng:
                    nWidth = 19;
                    break;
                case Common.Nda.Curve.AxisType.DChgEng:
                    nWidth = 19;
                    break;
                case Common.Nda.Curve.AxisType.Index:
                    nWidth = 10;
                    break;
                case Common.Nda.Curve.AxisType.StepIndex:
                    nWidth = 10;
                    break;
                case Common.Nda.Curve.AxisType.StepID:
                    nWidth = 10;
                    break;
                case Common.Nda.Curve.AxisType.CycleID:
                    nWidth = 10;
                    break;

            }
            return nWidth;
        }
        /// <summary>
        /// Indexes from 16384 up are ignored, matching the column count of an .xlsx sheet, and a
        /// null sheet is skipped. The width is given in 1/256 of a character, hence the
        /// multiplication by 256.
        /// </summary>
        private void SetColWidth(XSSFSheet sheet, int nColIndex, int nWidth)
        {
            if (nColIndex >= 16384)
            {
                return;
            }
            if (sheet == null)
            {
                return;
            }
            sheet.SetColumnWidth(nColIndex, nWidth * 256);
        }
        /// <summary>
        /// Opens one NDC reader per task, keyed by its Chl string, with any extra segments returned
        /// by GetMoveChl attached. Tasks without a test ID, or whose file fails to open, are logged
        /// and skipped. A segment on any other server, or one without a path, closes the form and
        /// returns the readers opened so far.
        /// </summary>
        private Dictionary<string, Tuple<NdcFile, BTSDALib.ExportDataTestInfo>> OpenAllNdcFile()
        {
            Dictionary<string, Tuple<NdcFile, BTSDALib.ExportDataTestInfo>> dicNdcFile =
                 new Dictionary<string, Tuple<NdcFile, BTSDALib.ExportDataTestInfo>>();
            foreach (var item in this._listTask)
            {
                uint nTestID = 0;
                nTestID = item.TestID;
                // A task without a test ID falls back to the channel's current test from the
                // database.
                if (nTestID == 0)
                { nTestID = Common.MySql.GetCurrTestID(_svrIP, (byte)item.DeviceType, (int)item.DevID, (int)item.UnitID, item.ChlID); }
                if (nTestID == 0)
                {
                    LogFile.LogErr(string.Format("通道{0}获取测试ID为0", item.ToString()));
                    continue;
                }
                NdcFile ndc = new NdcFile();
                ndc.FilePathMain = Common.MySql.GetNdcPath(_svrIP, (byte)item.DeviceType, (int)item.DevID, (int)item.UnitID, item.ChlID, nTestID);
                var chl = new Common.Channel
                {
                    SvrIP = _svrIP,
                    DevType = item.DeviceType,
                    DevID = item.DevID,
                    UnitID = item.UnitID,
                    ChlID = item.ChlID,
                };
                // Each entry GetMoveChl returns is opened as its own reader and attached to the
                // main one, together with its second value and its aux channel list.
                var listMoveNdc = Common.MySql.GetMoveChl(chl, nTestID);
                foreach (var item1 in listMoveNdc)
                {
                    var moveChl = item1.Item1;
                    NdcFile ndcFile = new NdcFile();
                    if (moveChl.SvrIP == "127.0.0.1")
                    {
                        ndcFile.FilePathMain = Common.MySql.GetNdcPath(moveChl.SvrIP, (byte)moveChl.DevType, (int)moveChl.DevID, (int)moveChl.UnitID, moveChl.ChlID, moveChl.TestID);
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("暂不支持非127.0.0.1服务器数据导出"));
                        this.Invoke(new Action(()=> { Close(); }));
                        return dicNdcFile;
                    }

                    if (string.IsNullOrWhiteSpace(ndcFile.FilePathMain))
                    {
                        LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", moveChl, moveChl.TestID));
                        this.Invoke(new Action(() => { Close(); }));
                        return dicNdcFile;
                    }

                    var listAuxChls = Common.MySql.GetAuxChls(moveChl.SvrIP, moveChl, moveChl.TestID);
                    ndc.ListMoveNdcFile.Add(new Tuple<NdcFile, uint, List<Common.AuxChl>>(ndcFile, item1.Item2, listAuxChls));
                }
                // A file that fails to open is closed and skipped, so the dictionary holds only
                // opened readers.
                if (!ndc.OpenFile())
                {
                    ndc.CloseFile();
                    LogFile.LogErr(string.Format("{0}_{1}_{2}打开NDC文件失败", item.DeviceType, item, nTestID));
                    continue;
                }
                BTSDALib.ExportDataTestInfo info = new BTSDALib.ExportDataTestInfo();
                info.DevType = (Common.DevType.type)item.DeviceType;
                // A later task with the same Chl key replaces the earlier entry.
                dicNdcFile[item.Chl] = new Tuple<NdcFile, BTSDALib.ExportDataTestInfo>(ndc, info);
            }
            return dicNdcFile;
        }

        /// <summary>
        /// Makes the Y-grid ticks editable only while a graph is requested. This covers every row,
        /// including any row locked before.
        /// </summary>
        public void SetDataGridViewEnable(bool IsEnable)
        {
            for (int i = 0; i < dataGridViewggrahY.Rows.Count; i++)
            {
                dataGridViewggrahY.Rows[i].Cells[1].ReadOnly = !IsEnable;
            }
        }

        /// <summary>
        /// Wired to the Leave event of both data tabs, so the settings are saved when focus leaves
        /// either tab.
        /// </summary>
        private void tabPageCycleDisPlay_Leave(object sender, EventArgs e)
        {
            SaveConfig();
        }

        /// <summary>
        /// Switching tabs moves the shared panel1 between the two data pages, so one set of
        /// controls serves both. Index 1 sets up the step layer and index 0 the record layer; each
        /// rebuilds its grids and then reloads its own saved ticks. The unit tab only resets the
        /// counters.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.InitParam();
            if (this.tabControl1.SelectedIndex == 1)
            {
                groupCycleSetting.Text = Common.Resource.Resource.CycleStatistics;
                this.IsRecord = false;
                this.InitCycleDataGridView();
                this.tabPageTimeDisPlay.Controls.Remove(this.panel1);
                this.tabPageCycleDisPlay.Controls.Add(this.panel1);
                pnlStepType.Visible = false;
                lblStepNumber.Visible = true;
                txtStepNumber.Visible = true;
                LoadConfig();
                SaveUnit();
            }
            if (this.tabControl1.SelectedIndex == 0)
            {
                groupCycleSetting.Text = Common.Resource.Resource.stepType;
                this.IsRecord = true;
                this.InitTimeDataGridView();
                this.tabPageCycleDisPlay.Controls.Remove(this.panel1);
                this.tabPageTimeDisPlay.Controls.Add(this.panel1);
                pnlStepType.Visible = true;
                lblStepNumber.Visible = false;
                txtStepNumber.Visible = false;

                SetPoint();
                LoadConfig();
                SaveUnit();
            }
        }

        /// <summary>
        /// Adds an extended style bit on top of whatever the base form requests, for every window
        /// handle created for this form.
        /// </summary>
        protected override CreateParams CreateParams//防止控件闪烁   
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// Copies the unit choices and decimal counts from the unit tab into Config.SysUnit, where
        /// the export reads them. Only the low four bits of each unit index are kept.
        /// </summary>
        public void SaveUnit()
        {
            {
                Config.SysUnit.Time = ((int)Common.Unit.GetIndex(this.comboBoxTime.Text) & 15);
                Config.SysUnit.Volt = ((int)Common.Unit.GetIndex(this.comboBoxVolt.Text) & 15);
                Config.SysUnit.Curr = ((int)Common.Unit.GetIndex(this.comboBoxCurr.Text) & 15);
                Config.SysUnit.Cap = ((int)Common.Unit.GetIndex(this.comboBoxCap.Text) & 15);
                Config.SysUnit.Eng = ((int)Common.Unit.GetIndex(this.comboBoxEng.Text) & 15);
                Config.SysUnit.RadioTime = this.txtRadioTime.Text;
                Config.SysUnit.RadioVolt = this.txtRadioVolt.Text;
                Config.SysUnit.RadioCurr = this.txtRadioCurr.Text;
                Config.SysUnit.RadioCap = this.txtRadioCap.Text;
                Config.SysUnit.RadioEng = this.txtRadioEng.Text;
            }
        }

        /// <summary>
        /// Saves the current tab's settings to Config.ini in the BCOReport config folder, creating
        /// the folder and an empty file the first time. Export-grid ticks are saved from row 1
        /// because row 0 is locked, and all Y ticks are saved. On the unit tab only the shared
        /// settings are written.
        /// </summary>
        public void SaveConfig()
        {
            try
            {
                string strPath = String.Format(@"{0}\BCOReport", Common.BTS.ConfigDir());
                if (!Directory.Exists(strPath))
                {
                    Directory.CreateDirectory(strPath);
                    strPath = strPath + @"\" + "Config.ini";
                    FileStream fs = File.Create(strPath);
                    fs.Dispose();
                }
                else
                {
                    strPath = strPath + @"\" + "Config.ini";
                }
                if (tabControl1.SelectedIndex == 0)
                {
                    Config.RecordGraphCheck = this.chkGraph.Checked;
                    Config.RecordPath = this.txtExportDir.Text;
                    Config.RecordExcel.Clear();
                    for (int i = 1; i < dataGridViewExportMode.Rows.Count; i++)
                    {
                        Config.RecordExcel.Add((bool)dataGridViewExportMode.Rows[i].Cells[1].Value);
                    }
                    Config.RecordGrpah.Clear();
                    for (int i = 0; i < dataGridViewggrahY.Rows.Count; i++)
                    {
                        Config.RecordGrpah.Add((bool)dataGridViewggrahY.Rows[i].Cells[1].Value);
                    }
                }
                else if (tabControl1.SelectedIndex == 1)
                {
                    Config.StepGraphCheck = this.chkGraph.Checked;
                    Config.StepPath = this.txtExportDir.Text;
                    Config.StepNumber = this.txtStepNumber.Text;
                    Config.StepExcel.Clear();
                    for (int i = 1; i < dataGridViewExportMode.Rows.Count; i++)
                    {
                        Config.StepExcel.Add((bool)dataGridViewExportMode.Rows[i].Cells[1].Value);
                    }
                    Config.StepGrpah.Clear();
                    for (int i = 0; i < dataGridViewggrahY.Rows.Count; i++)
                    {
                        Config.StepGrpah.Add((bool)dataGridViewggrahY.Rows[i].Cells[1].Value);
                    }
                }
                SaveConfigByini(Config, strPath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("Save Config fail " + ex.ToString());
            }
        }
        /// <summary>
        /// Reads Config.ini if it exists and applies the part for the current tab. Stored export
        /// ticks are indexed from row 1, matching SaveConfig. A stored list shorter than the grid
        /// throws at the first missing entry; the catch logs it, and the remaining rows keep their
        /// ticks.
        /// </summary>
        public void LoadConfig()
        {
            string strPath = Common.BTS.ConfigDir() + @"\BCOReport\Config.ini";
            if (!File.Exists(strPath))
            {
                return;
            }
            Config = LoadConfigByIni(Config, strPath);
            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    chkGraph.Checked = Config.RecordGraphCheck;
                    txtExportDir.Text = Config.RecordPath;
                    for (int i = 1; i < dataGridViewExportMode.Rows.Count; i++)
                    {
                        dataGridViewExportMode.Rows[i].Cells[1].Value = Config.RecordExcel[i - 1];
                    }
                    for (int i = 0; i < dataGridViewggrahY.Rows.Count; i++)
                    {
                        dataGridViewggrahY.Rows[i].Cells[1].Value = Config.RecordGrpah[i];
                    }
                }
                else if (tabControl1.SelectedIndex == 1)
                {
                    chkGraph.Checked = Config.StepGraphCheck;
                    txtExportDir.Text = Config.StepPath;
                    txtStepNumber.Text = Config.StepNumber;
                    for (int i = 1; i < dataGridViewExportMode.Rows.Count; i++)
                    {
                        dataGridViewExportMode.Rows[i].Cells[1].Value = Config.StepExcel[i - 1];
                    }
                    for (int i = 0; i < dataGridViewggrahY.Rows.Count; i++)
                    {
                        dataGridViewggrahY.Rows[i].Cells[1].Value = Config.StepGrpah[i];
                    }
                }
                else
                {
                    // On the unit tab, the unit controls are refreshed from the loaded Config
                    // instead.
                    InitUnitDefault();
                }
                SetDataGridViewEnable(chkGraph.Checked);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("Load Config fail " + ex.ToString());
            }

        }
        private void chkGraph_CheckedChanged(object sender, EventArgs e)
        {
            this.SetDataGridViewEnable(this.chkGraph.Checked);
        }

        /// <summary>
        /// Loads the ini section into sysConfig, starting from a new object when it is null. Errors
        /// are logged and shown only in debug mode, and the object is returned as far as it was
        /// filled.
        /// </summary>
        public static BCOReportConfig LoadConfigByIni(BCOReportConfig sysConfig, string strPath)
        {
            try
            {
                try
                {
                    if (sysConfig == null)
                    {
                        sysConfig = new BCOReportConfig();
                    }
                    if (File.Exists(strPath))
                    {
                        Common.IniAttribute.LoadAllConfigParams(strPath);
                        sysConfig = Common.IniAttribute.LoadIniConfig<BCOReportConfig>(sysConfig, strPath, ConfigApp, sysConfig.LoadSpecial);
                    }
                }
                catch (Exception ex)
                {
                    Common.LogFile.LogErr("LoadConfigByIni BCOReportConfig File Exception:" + ex.ToString());
                    if (Common.TestSimuIni.IsBTSClientDebug())
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                return sysConfig;
            }
            catch (Exception ex1)
            {
                Common.LogFile.LogErr(ex1.ToString());
                return sysConfig;
            }
        }
        /// <summary>
        /// Writes the config section to strPath, and a null config does nothing.
        /// Common.ComSaveIni.dicPathAndContent is cleared first if it exists; then SaveIniConfig
        /// runs and SaveIni writes the path.
        /// </summary>
        public static void SaveConfigByini(BCOReportConfig sysConfig, string strPath)
        {
            try
            {
                if (sysConfig == null)
                {
                    return;
                }
                Common.ComSaveIni.dicPathAndContent?.Clear();
                Common.IniAttribute.SaveIniConfig<BCOReportConfig>(sysConfig, strPath, ConfigApp, sysConfig.SaveSpecial);
                Common.ComSaveIni.SaveIni(strPath);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("SaveConfigByini BCOReportConfig Exception:" + ex.ToString());
                if (Common.TestSimuIni.IsBTSClientDebug())
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        private void comboBoxTime_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Until FormClosing has set _allowDispose, this only hides the form and leaves the
        /// instance alive. After that, the designer components and the form are disposed normally.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this._allowDispose)
            {
                this.Hide();
                return;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Signatures for the Invoke and BeginInvoke calls that reach the UI thread from the export
        /// thread.
        /// </summary>
        private delegate void DelegateFinishExport(object obj);
        private delegate void DelegateUpdateProgress(int nProgress);
    }
}
