/*
 * A WinForms control for a single-channel DCIR test screen, active only when the system start mode
 * is WX_DCIR_1Ch. It has a settings panel, a result grid and a time/current/voltage curve.
 * SetDCRConfig copies the shared automation-line config into the settings controls, and
 * GetDCRConfig copies them back and saves the config. A 10-second timer calls RefreshDcrView,
 * which rebuilds the grid from the automation line's result list whenever the config's
 * SaveDCRFinished flag is set, then plots the ndc data file of the newest result. The _autoLine
 * reference must be assigned before any of this does work, and InitCurve must run before a curve
 * is plotted, which initcurve does in the right order. Right-clicking a grid cell opens a menu
 * that exports the rows to an .xlsx workbook or clears them.
 */
using Common;
using static Common.Nda.Curve;
using Common.Resource;
using static Common.SysSet;
using static Common.Unit;
using Curve;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using BTSGraphDemo = Curve.DemoBase;

namespace BTS.MiniCell352
{
    /// <summary>
    /// The settings, the grid and the curve all share one automation-line object and the system
    /// configuration; the control keeps no copy of the results of its own apart from the grid
    /// cells.
    /// </summary>
    public class WX_DCIR1CH : UserControl
    {
        /// <summary>
        /// Stays null until a caller assigns AutoLinee. RefreshDcrView checks for null, but the
        /// other methods that read the config or the result list dereference it directly, so they
        /// need it set first.
        /// </summary>
        private AutoLine.AutoLine _autoLine;

        /// <summary>
        /// Both names, AutoLinee and the _autoLine field, reach the same object, and the methods
        /// below use them interchangeably.
        /// </summary>
        public AutoLine.AutoLine AutoLinee
        {
            get
            {
                return _autoLine;

            }
            set { _autoLine = value; }
        }
        /// <summary>
        /// Reading this property needs _autoLine to be assigned, since it dereferences the field
        /// without a check.
        /// </summary>
        public AutoLine.AutoLineSysConfig AutoLineConfig
        {
            get
            {
                return _autoLine.Config;
            }
        }

        /// <summary>
        /// 配置文件
        /// </summary>
        public string configFileName = "MiniCell";

        /// <summary>
        /// 曲线页面曲线
        /// </summary>
        private MultiYDemo _curve;

        /// <summary>
        /// 曲线
        /// </summary>
        private CurverItem _curverItem;

        /// <summary>
        /// 导出数据文件路径
        /// </summary>
        private OpenFileDialog _fileDialog;

        /// <summary>
        /// Owns the timer and the context menu created in InitializeComponent, so that Dispose
        /// releases them together.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Given a 10000 ms interval in the constructor, and its Tick event is wired to
        /// timerWXDCRShow_Tick in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Timer timerWXDCRShow;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripWXDCR;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClear;
        /// <summary>
        /// Holds 15 columns. The code fills indices 0 to 13 by fixed position in three places
        /// (refresh, history load and export), so reordering the columns in the designer would
        /// shift every value. Column 14 is an empty filler column that auto-sizes to fill the
        /// remaining width.
        /// </summary>
        private DataGridViewMerge dataGridViewDCIR;
        private DevComponents.DotNetBar.Controls.GroupPanel groupDcrVSet;
        private DevComponents.DotNetBar.Controls.GroupPanel groupDcrI2;
        private System.Windows.Forms.Label lblDcrICycle2;
        private CommonCtrl.LimitTextBox TextBoxCycle2;
        private System.Windows.Forms.Label lblDcrICycleFrom2;
        private System.Windows.Forms.Label lblI2Time;
        private CommonCtrl.LimitTextBox txtI2Time;
        private System.Windows.Forms.RadioButton radioI2Time;
        private System.Windows.Forms.Label lblI2Seq;
        private CommonCtrl.LimitTextBox txtI2Seq;
        private System.Windows.Forms.RadioButton radioI2Seq;
        private System.Windows.Forms.RadioButton radioILastRecord2;
        private System.Windows.Forms.RadioButton radioIFirstRecord2;
        private System.Windows.Forms.Label lblDcrIStep2;
        private CommonCtrl.LimitTextBox TextBoxCurrent2;
        private System.Windows.Forms.Label lblDcrIStepFrom2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupDcrI;
        private System.Windows.Forms.Label lblDcrICycle;
        private CommonCtrl.LimitTextBox TextBoxCycle1;
        private System.Windows.Forms.Label lblDcrICycleFrom;
        private System.Windows.Forms.Label lblI1Time;
        private CommonCtrl.LimitTextBox txtI1Time;
        private System.Windows.Forms.RadioButton radioI1Time;
        private System.Windows.Forms.Label lblI1Seq;
        private CommonCtrl.LimitTextBox txtI1Seq;
        private System.Windows.Forms.RadioButton radioI1Seq;
        private System.Windows.Forms.RadioButton radioILastRecord;
        private System.Windows.Forms.RadioButton radioIFirstRecord;
        private System.Windows.Forms.Label lblDcrIStep;
        private CommonCtrl.LimitTextBox TextBoxCurrent;
        private System.Windows.Forms.Label lblDcrIStepFrom;
        private DevComponents.DotNetBar.Controls.GroupPanel groupDcrV2;
        private System.Windows.Forms.Label lblDcrV2Cycle;
        private CommonCtrl.LimitTextBox TextBoxCycleV2;
        private System.Windows.Forms.Label lblDcrV2CycleFrom;
        private System.Windows.Forms.Label lblV2Time;
        private CommonCtrl.LimitTextBox txtV2Time;
        private System.Windows.Forms.RadioButton radioV2Time;
        private System.Windows.Forms.Label lblV2Seq;
        private CommonCtrl.LimitTextBox txtV2Seq;
        private System.Windows.Forms.RadioButton radioV2Seq;
        private System.Windows.Forms.RadioButton radioV2LastRecord;
        private System.Windows.Forms.RadioButton radioV2FirstRecord;
        private System.Windows.Forms.Label lblDcrV2Step;
        private CommonCtrl.LimitTextBox TextBoxStepV2;
        private System.Windows.Forms.Label lblDcrV2StepFrom;
        private DevComponents.DotNetBar.Controls.GroupPanel groupDcrV1;
        private System.Windows.Forms.Label lblDcrV1Cycle;
        private CommonCtrl.LimitTextBox TextBoxCycleV1;
        private System.Windows.Forms.Label lblDcrV1CycleFrom;
        private System.Windows.Forms.Label lblV1Time;
        private CommonCtrl.LimitTextBox txtV1Time;
        private System.Windows.Forms.RadioButton radioV1Time;
        private System.Windows.Forms.Label lblV1Seq;
        private CommonCtrl.LimitTextBox txtV1Seq;
        private System.Windows.Forms.RadioButton radioV1Seq;
        private System.Windows.Forms.RadioButton radioV1LastRecord;
        private System.Windows.Forms.RadioButton radioV1FirstRecord;
        private System.Windows.Forms.Label lblDcrV1Step;
        private CommonCtrl.LimitTextBox TextBoxStepV1;
        private System.Windows.Forms.Label lblDcrV1StepFrom;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelImageDisplay;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelparameterSet;
        private CommonCtrl.LimitTextBox limitTextBoxBarCode;
        private CommonCtrl.LimitTextBox limitTextBoxLower;
        private CommonCtrl.LimitTextBox limitTextBoxCap;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelDCRLowerLimit;
        private System.Windows.Forms.Label labelDCRCap;
        private System.Windows.Forms.Label labelTestingProcess;
        private System.Windows.Forms.Label labelBarCode;
        private System.Windows.Forms.Button btnTestingProcess;
        private System.Windows.Forms.TextBox textBoxTestingProcess;
        private System.Windows.Forms.Label label5;
        private CommonCtrl.LimitTextBox limitTextBoxTempCompensat;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private CommonCtrl.LimitTextBox limitTextBoxTemp;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The grid's columns are declared in display order, which is the index order used for
        /// every Cells[n] access in this class.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ChannelNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn BarCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn InitVolt;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndVolt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConstantCurrentValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn DCIRValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn D_DCIR;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_DCIR;
        private System.Windows.Forms.DataGridViewTextBoxColumn AbsoluteTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Temp;
        private System.Windows.Forms.DataGridViewTextBoxColumn DCIRCap;
        private System.Windows.Forms.DataGridViewTextBoxColumn DCIRLowerLimit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Result;
        private System.Windows.Forms.DataGridViewTextBoxColumn NULL;

        /// <summary>
        /// 更新曲线委托
        /// </summary>
        /// <param name="obj"></param>
        private delegate void DelegateUpdateCurve(object obj);

        /// <summary>
        /// 系统配置信息
        /// </summary>
        public Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        /// <summary>
        /// 构造函数
        /// </summary>
        public WX_DCIR1CH()
        {
            // This must come first, because the timer and every control used below are created
            // inside InitializeComponent.
            InitializeComponent();
            // 10000 ms gives one grid refresh check every 10 seconds.
            timerWXDCRShow.Interval = 10000;
            // Ticks start before any caller can set _autoLine; RefreshDcrView returns early while
            // it is null, so the early ticks do nothing.
            timerWXDCRShow.Enabled = true;
            // Turns on auto-scroll for the two settings panels so their content stays reachable
            // when the control is small.
            DrawImg();
            // Replaces the designer's fixed Chinese texts with strings from the resource set for
            // the current language.
            RefreshLanguage();
        }
        private void WX_DCIR1CH_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 画面更新
        /// </summary>
        public void RefreshView()
        {
            // Only repaints the grid with the values it already holds; to reload results from the
            // automation line, RefreshDcrView is the method to call.
            dataGridViewDCIR.Invalidate();
        }

        /// <summary>
        /// 根据选择的语言显示界面
        /// </summary>
        public void RefreshLanguage()
        {
            #region 取点设置
            // The four point-picking groups share one pattern of texts: step, cycle, first record,
            // last record, Nth record and N ms record.
            labelBarCode.Text = Resource.batteryBarcode;
            labelTestingProcess.Text = Resource.ProcessFlowFile;
            labelDCRCap.Text = "DCIR " + Resource.upper;
            labelDCRLowerLimit.Text = "DCIR " + Resource.lower;
            lblDcrV1StepFrom.Text = Resource.The;
            groupDcrI2.Text = Resource.CurI2Value;
            lblDcrICycle2.Text = Resource.Cycle;
            lblDcrICycleFrom2.Text = Resource.The;
            lblI2Time.Text = "ms" + Resource.Rec;
            radioI2Time.Text = Resource.The;
            lblI2Seq.Text = Resource.TRec;
            radioI2Seq.Text = Resource.The;
            radioILastRecord2.Text = Resource.LastRecord;
            radioIFirstRecord2.Text = Resource.FirstRecord;
            lblDcrIStep2.Text = Resource.step;
            lblDcrIStepFrom2.Text = Resource.The;
            groupDcrI.Text = Resource.CurI1Value;
            lblDcrICycle.Text = Resource.Cycle;
            lblDcrICycleFrom.Text = Resource.The;
            lblI1Time.Text = "ms" + Resource.Rec;
            radioI1Time.Text = Resource.The;
            lblI1Seq.Text = Resource.TRec;
            radioI1Seq.Text = Resource.The;
            radioILastRecord.Text = Resource.LastRecord;
            radioIFirstRecord.Text = Resource.FirstRecord;
            lblDcrIStep.Text = Resource.step;
            lblDcrIStepFrom.Text = Resource.The;
            groupDcrV2.Text = Resource.Volt2Value;
            lblDcrV2Cycle.Text = Resource.Cycle;
            lblDcrV2CycleFrom.Text = Resource.The;
            lblV2Time.Text = "ms" + Resource.Rec;
            radioV2Time.Text = Resource.The;
            lblV2Seq.Text = Resource.TRec;
            radioV2Seq.Text = Resource.The;
            radioV2LastRecord.Text = Resource.LastRecord;
            radioV2FirstRecord.Text = Resource.FirstRecord;
            lblDcrV2Step.Text = Resource.step;
            lblDcrV2StepFrom.Text = Resource.The;
            groupDcrV1.Text = Resource.Volt1Value;
            lblDcrV1Cycle.Text = Resource.Cycle;
            lblDcrV1CycleFrom.Text = Resource.The;
            lblV1Time.Text = "ms" + Resource.Rec;
            radioV1Time.Text = Resource.The;
            lblV1Seq.Text = Resource.TRec;
            radioV1Seq.Text = Resource.The;
            radioV1LastRecord.Text = Resource.LastRecord;
            radioV1FirstRecord.Text = Resource.FirstRecord;
            lblDcrV1Step.Text = Resource.step;
            lblDcrV1StepFrom.Text = Resource.The;
            #endregion
            #region Result
            // The headers for the DCIR value, compensation, fitted value, OK/NG and filler columns
            // are not set here, so they keep their designer text in every language.
            this.ChannelNum.HeaderText = Resource.chlID;
            this.SerialNum.HeaderText = Resource.index;
            this.BarCode.HeaderText = Resource.batteryBarcode;
            this.InitVolt.HeaderText = Resource.InitVoltage + "(V)";
            this.EndVolt.HeaderText = Resource.OKNGvalue1 + "(V)";
            this.ConstantCurrentValue.HeaderText = Resource.ConstantCurrentValue + "(A)";
            this.AbsoluteTime.HeaderText = Resource.absTime;
            // The temperature header set here is the text that the export later compares with a
            // fixed string.
            this.Temp.HeaderText = Resource.temp;
            this.DCIRCap.HeaderText = "DCIR " + Resource.upper;
            this.DCIRLowerLimit.HeaderText = "DCIR " + Resource.lower;
            #endregion
        }

        /// <summary>
        /// Shows the export/clear menu only for a right click on a data cell in WX_DCIR_1Ch mode.
        /// Header clicks carry a row or column index of -1 and are ignored.
        /// </summary>
        private void dataGridViewDCIR_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // MousePosition is in screen coordinates, which is what ContextMenuStrip.Show(int,
            // int) takes, so the menu opens at the pointer.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.Button == MouseButtons.Right && _sysConfig.sysSet.StartModee == SystemSet.StartMode.WX_DCIR_1Ch)
            {
                this.contextMenuStripWXDCR.Show(MousePosition.X, MousePosition.Y);
            }
        }

        /// <summary>
        /// 点击导出触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemExport_Click(object sender, EventArgs e)
        {
            // A new dialog is created for each export, and it is kept in the field because the
            // FileOk handler reads the chosen name back from _fileDialog.FileName.
            _fileDialog = new OpenFileDialog();
            _fileDialog.Filter = "表格|*.xlsx";
            // With CheckFileExists off, the open-file dialog also accepts a name that does not
            // exist yet, so it serves as a save-location picker.
            _fileDialog.CheckFileExists = false;
            // The export runs inside FileOk, before the dialog closes; the handler never sets
            // e.Cancel, so the dialog always closes afterwards, even when the export fails.
            _fileDialog.FileOk += ExportWxDcir1ChDcirResult;
            _fileDialog.ShowDialog();
        }

        /// <summary>
        /// 清除测试结果工具按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            // Clears the grid, the pending flag and the shared result list together, so the next
            // timer tick has nothing to redraw and the old rows do not come back.
            this.dataGridViewDCIR.Rows.Clear();
            dataGridViewDCIR.Invalidate();
            // With the flag false and the list empty, RefreshDcrView skips its rebuild until new
            // results arrive and the flag is set again.
            _autoLine.Config.SaveDCRFinished = false;
            AutoLinee.ListDCResult.Clear();
            AutoLinee.SendTip(1, Common.Log.Leaver.F, Resource.ClearTestResultsSuccess);
        }

        /// <summary>
        /// 测试流程选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestingProcess_Click(object sender, EventArgs e)
        {
            // Uses the API Code Pack dialog in folder-picker mode, so the test process setting
            // holds a folder path, not a file.
            Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog folderBrowserDialog = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
            folderBrowserDialog.IsFolderPicker = true;
            if (folderBrowserDialog.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
            {
                // A cancelled dialog leaves the previous path unchanged.
                textBoxTestingProcess.Text = folderBrowserDialog.FileName;
            }
        }

        private void limitTextBoxBarCode_TextChanged(object sender, EventArgs e)
        {
            // A BarcodeLength of 0 means no limit. Otherwise, for example with a limit of 10,
            // typing an 11th character sends an error tip and leaves the stored barcode at its
            // last accepted value.
            if (_sysConfig.sysSet.BarcodeLength != 0 && (uint)limitTextBoxBarCode.Text.Length > _sysConfig.sysSet.BarcodeLength)
            {
                // Returns without touching the config, so the text box shows the over-long text
                // while the saved config keeps the previous barcode.
                AutoLinee.SendTip(1, Common.Log.Leaver.E, string.Format("条码{0}超过设定长度{1}", limitTextBoxBarCode.Text, _sysConfig.sysSet.BarcodeLength));
                return;
            }
            else
            {
                // The barcode is saved to the config file on every accepted text change, including
                // changes made from code such as in SetDCRConfig.
                _autoLine.Config.DCRBarCode = this.limitTextBoxBarCode.Text;
                // Writes the whole config under configFileName, so any other config fields changed
                // in memory since the last save are written too.
                AutoLine.AutoLineSysConfig.SaveConfig(_autoLine.Config, configFileName);
            }
        }

        /// <summary>
        /// 自动刷新
        /// 曲线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerWXDCRShow_Tick(object sender, EventArgs e)
        {
            // RefreshDcrView checks the mode, the null reference and the pending flag itself, so
            // the tick handler needs no guard of its own.
            RefreshDcrView();
        }

        /// <summary>
        /// These eight handlers keep each N text box editable only while its own radio is checked.
        /// The boxes start read-only in the designer. Picking First or Last in the same group
        /// unchecks the Seq or Time radio, whose CheckedChanged then makes its box read-only again.
        /// </summary>
        private void radioI2Seq_CheckedChanged(object sender, EventArgs e)
        {
            this.txtI2Seq.ReadOnly = !this.radioI2Seq.Checked;
        }

        private void radioI2Time_CheckedChanged(object sender, EventArgs e)
        {
            this.txtI2Time.ReadOnly = !this.radioI2Time.Checked;
        }

        private void radioI1Seq_CheckedChanged(object sender, EventArgs e)
        {
            this.txtI1Seq.ReadOnly = !this.radioI1Seq.Checked;
        }

        private void radioI1Time_CheckedChanged(object sender, EventArgs e)
        {
            this.txtI1Time.ReadOnly = !this.radioI1Time.Checked;
        }

        private void radioV2Seq_CheckedChanged(object sender, EventArgs e)
        {
            this.txtV2Seq.ReadOnly = !this.radioV2Seq.Checked;
        }

        private void radioV2Time_CheckedChanged(object sender, EventArgs e)
        {
            this.txtV2Time.ReadOnly = !this.radioV2Time.Checked;
        }

        private void radioV1Seq_CheckedChanged(object sender, EventArgs e)
        {
            this.txtV1Seq.ReadOnly = !this.radioV1Seq.Checked;
        }

        private void radioV1Time_CheckedChanged(object sender, EventArgs e)
        {
            this.txtV1Time.ReadOnly = !this.radioV1Time.Checked;
        }

        private void FormMain_MouseWheel(object sender, MouseEventArgs e)
        {
            // Moves focus to the auto-scrolling settings panel when the wheel turns over it,
            // taking focus away from any child text box inside it.
            this.groupDcrVSet.Focus();
        }

        private void limitTextBoxBarCode_Click(object sender, EventArgs e)
        {
            // Selecting all on click means the next scan or typed barcode replaces the whole old
            // value instead of being inserted into it.
            this.limitTextBoxBarCode.SelectAll();
        }

        private void limitTextBoxBarCode_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // After Enter, the text is selected again so that the next barcode scan overwrites
                // it.
                this.limitTextBoxBarCode.SelectAll();
            }
        }

        #region Dcr
        /// <summary>
        /// 设置DCR配置参数
        /// </summary>
        public void SetDCRConfig()
        {
            string value = string.Empty;
            // In any other start mode the controls stay as they are, so this screen only shows
            // WX_DCIR_1Ch settings.
            if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.WX_DCIR_1Ch)
            {
                return;
            }
            var cfg = _autoLine.Config;
            // Marks the shared config as using a custom step whenever the settings are loaded in
            // this mode; this is changed in memory only and is not saved here.
            cfg.IsStepCustom = true;
            textBoxTestingProcess.Text = cfg.StepFolder;
            limitTextBoxCap.Text = cfg.DcrCCap;
            limitTextBoxLower.Text = cfg.DcrLowerLimit;
            // Setting the barcode text raises limitTextBoxBarCode_TextChanged when the value
            // differs, which saves the config file during this load.
            limitTextBoxBarCode.Text = cfg.DCRBarCode;
            limitTextBoxTemp.Text = cfg.Temp;
            limitTextBoxTempCompensat.Text = cfg.TempCompensat;
            // Each of the four groups (V1, V2, I1, I2) maps its type to a radio. The N value goes
            // to the record-count box for NTh and to the ms box for NTime. Checking a radio raises
            // its CheckedChanged, which unlocks the matching box. A type that matches none of the
            // four leaves the radios unchanged.
            if (cfg.DcrV1.T == DcrCndParam.type.First)
            {
                radioV1FirstRecord.Checked = true;
            }
            else if (cfg.DcrV1.T == DcrCndParam.type.Last)
            {
                radioV1LastRecord.Checked = true;
            }
            else if (cfg.DcrV1.T == DcrCndParam.type.NTh)
            {
                // The text is filled before the radio is checked; either order works, because the
                // box only switches between editable and read-only.
                txtV1Seq.Text = cfg.DcrV1.N.ToString();
                radioV1Seq.Checked = true;
            }
            else if (cfg.DcrV1.T == DcrCndParam.type.NTime)
            {
                txtV1Time.Text = cfg.DcrV1.N.ToString();
                radioV1Time.Checked = true;
            }
            // The step number is shown whatever type is set. The cycle boxes are hidden in the
            // designer and are not filled here.
            TextBoxStepV1.Text = cfg.DcrV1.StepID.ToString();

            if (cfg.DcrV2.T == DcrCndParam.type.First)
            {
                radioV2FirstRecord.Checked = true;
            }
            else if (cfg.DcrV2.T == DcrCndParam.type.Last)
            {
                radioV2LastRecord.Checked = true;
            }
            else if (cfg.DcrV2.T == DcrCndParam.type.NTh)
            {
                txtV2Seq.Text = cfg.DcrV2.N.ToString();
                radioV2Seq.Checked = true;
            }
            else if (cfg.DcrV2.T == DcrCndParam.type.NTime)
            {
                txtV2Time.Text = cfg.DcrV2.N.ToString();
                radioV2Time.Checked = true;
            }
            TextBoxStepV2.Text = cfg.DcrV2.StepID.ToString();

            if (cfg.DcrI1.T == DcrCndParam.type.First)
            {
                radioIFirstRecord.Checked = true;
            }
            else if (cfg.DcrI1.T == DcrCndParam.type.Last)
            {
                radioILastRecord.Checked = true;
            }
            else if (cfg.DcrI1.T == DcrCndParam.type.NTh)
            {
                txtI1Seq.Text = cfg.DcrI1.N.ToString();
                radioI1Seq.Checked = true;
            }
            else if (cfg.DcrI1.T == DcrCndParam.type.NTime)
            {
                txtI1Time.Text = cfg.DcrI1.N.ToString();
                radioI1Time.Checked = true;
            }
            TextBoxCurrent.Text = cfg.DcrI1.StepID.ToString();

            if (cfg.DcrI2.T == DcrCndParam.type.First)
            {
                radioIFirstRecord2.Checked = true;
            }
            else if (cfg.DcrI2.T == DcrCndParam.type.Last)
            {
                radioILastRecord2.Checked = true;
            }
            else if (cfg.DcrI2.T == DcrCndParam.type.NTh)
            {
                txtI2Seq.Text = cfg.DcrI2.N.ToString();
                radioI2Seq.Checked = true;
            }
            else if (_autoLine.Config.DcrI2.T == DcrCndParam.type.NTime)
            {
                this.txtI2Time.Text = _autoLine.Config.DcrI2.N.ToString();
                radioI2Time.Checked = true;
            }
            TextBoxCurrent2.Text = _autoLine.Config.DcrI2.StepID.ToString();

            // An ini value of 1 for these keys locks the settings controls, and any other value
            // unlocks them; the value is read on each call.
            if (1 == AutoLinee.ReadIniInt("btnItem", "1"))
            {
                DisableDcrSet();
            }
            else
            {
                EnableDcrSet();
            }
        }

        /// <summary>
        /// 获取DCR配置参数
        /// </summary>
        public void GetDCRConfig()
        {
            // In other modes the config is neither changed nor saved.
            if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.WX_DCIR_1Ch)
            {
                return;
            }
            // The text settings are copied as raw strings, with no parsing, so the config holds
            // exactly what the user typed.
            var cfg = _autoLine.Config;
            cfg.StepFolder = this.textBoxTestingProcess.Text;
            cfg.DcrCCap = this.limitTextBoxCap.Text;
            cfg.DcrLowerLimit = this.limitTextBoxLower.Text;
            cfg.DCRBarCode = this.limitTextBoxBarCode.Text;
            cfg.Temp = this.limitTextBoxTemp.Text;
            cfg.TempCompensat = this.limitTextBoxTempCompensat.Text;
            // uint.Parse and int.Parse below throw on empty or non-numeric text, and this method
            // does not catch them. Callers should pass ParameterCkeck first, since it rejects
            // blank step boxes and a blank N box for the chosen mode. If no radio in a group is
            // checked, that group's T and N keep their old values.
            if (this.radioV1FirstRecord.Checked)
            {
                cfg.DcrV1.T = DcrCndParam.type.First;
            }
            else if (this.radioV1LastRecord.Checked)
            {
                cfg.DcrV1.T = DcrCndParam.type.Last;
            }
            else if (this.radioV1Seq.Checked)
            {
                cfg.DcrV1.T = DcrCndParam.type.NTh;
                // For example, "5" in the record box with the Nth radio checked stores T = NTh and
                // N = 5.
                cfg.DcrV1.N = uint.Parse(this.txtV1Seq.Text);
            }
            else if (this.radioV1Time.Checked)
            {
                cfg.DcrV1.T = DcrCndParam.type.NTime;
                cfg.DcrV1.N = uint.Parse(this.txtV1Time.Text);
            }
            // The step is parsed for every group whatever type is chosen, so an empty step box
            // throws even when First or Last is selected.
            cfg.DcrV1.StepID = int.Parse(this.TextBoxStepV1.Text);

            if (this.radioV2FirstRecord.Checked)
            {
                cfg.DcrV2.T = DcrCndParam.type.First;
            }
            else if (this.radioV2LastRecord.Checked)
            {
                cfg.DcrV2.T = DcrCndParam.type.Last;
            }
            else if (this.radioV2Seq.Checked)
            {
                cfg.DcrV2.T = DcrCndParam.type.NTh;
                cfg.DcrV2.N = uint.Parse(this.txtV2Seq.Text);
            }
            else if (this.radioV2Time.Checked)
            {
                cfg.DcrV2.T = DcrCndParam.type.NTime;
                cfg.DcrV2.N = uint.Parse(this.txtV2Time.Text);
            }
            cfg.DcrV2.StepID = int.Parse(this.TextBoxStepV2.Text);
            // Cycle IDs are only written when their box has text. The boxes are hidden, so
            // normally they stay blank and CycleID keeps its stored value.
            if (!string.IsNullOrWhiteSpace(this.TextBoxCycleV2.Text))
            {
                cfg.DcrV2.CycleID = int.Parse(this.TextBoxCycleV2.Text);
            }

            if (this.radioIFirstRecord.Checked)
            {
                cfg.DcrI1.T = DcrCndParam.type.First;
            }
            else if (this.radioILastRecord.Checked)
            {
                cfg.DcrI1.T = DcrCndParam.type.Last;
            }
            else if (this.radioI1Seq.Checked)
            {
                cfg.DcrI1.T = DcrCndParam.type.NTh;
                cfg.DcrI1.N = uint.Parse(this.txtI1Seq.Text);
            }
            else if (this.radioI1Time.Checked)
            {
                cfg.DcrI1.T = DcrCndParam.type.NTime;
                cfg.DcrI1.N = uint.Parse(this.txtI1Time.Text);
            }
            cfg.DcrI1.StepID = int.Parse(this.TextBoxCurrent.Text);
            if (!string.IsNullOrWhiteSpace(this.TextBoxCycle1.Text))
            {
                cfg.DcrI2.CycleID = int.Parse(this.TextBoxCycle1.Text);
            }

            if (this.radioIFirstRecord2.Checked)
            {
                cfg.DcrI2.T = DcrCndParam.type.First;
            }
            else if (this.radioILastRecord2.Checked)
            {
                cfg.DcrI2.T = DcrCndParam.type.Last;
            }
            else if (this.radioI2Seq.Checked)
            {
                cfg.DcrI2.T = DcrCndParam.type.NTh;
                cfg.DcrI2.N = uint.Parse(this.txtI2Seq.Text);
            }
            else if (this.radioI2Time.Checked)
            {
                cfg.DcrI2.T = DcrCndParam.type.NTime;
                cfg.DcrI2.N = uint.Parse(this.txtI2Time.Text);
            }
            cfg.DcrI2.StepID = int.Parse(this.TextBoxCurrent2.Text);
            // Saves only after every field has been copied. If a parse throws partway through, the
            // in-memory config keeps the fields already changed, but the file is not rewritten.
            AutoLine.AutoLineSysConfig.SaveConfig(_autoLine.Config, configFileName);
        }

        /// <summary>
        /// 刷新DCR显示
        /// </summary>
        public void RefreshDcrView()
        {
            // Any exception while rebuilding is logged and swallowed, so a bad result entry does
            // not stop the timer.
            try
            {
                string ndcpath = string.Empty;
                // This guard is what makes the early timer ticks harmless before the automation
                // line is assigned.
                if (_autoLine == null || _sysConfig.sysSet.StartModee != SystemSet.StartMode.WX_DCIR_1Ch)
                {
                    return;
                }
                //刷新数据
                if (_autoLine.Config.SaveDCRFinished && AutoLinee.ListDCResult.Count != 0)
                {
                    // The count is taken before the Clear below, and only an exact match of 1000
                    // triggers the tip; a previous grid of 999 or 1001 rows gives none.
                    if (dataGridViewDCIR.Rows.Count == 1000)
                    {
                        //提醒客户显示的结果超过1000条，可能会影响出数据的速度
                        AutoLinee.SendTip(1, Common.Log.Leaver.W, Resource.ShowMoreThanTenResults);
                    }
                    // The flag is reset before the rebuild, so one completed data set is drawn
                    // once rather than on every tick.
                    _autoLine.Config.SaveDCRFinished = false;
                    // The grid is rebuilt from scratch, so grid row i always mirrors list entry i.
                    dataGridViewDCIR.Rows.Clear();
                    for (int i = 0; i < AutoLinee.ListDCResult.Count; i++)
                    {
                        this.dataGridViewDCIR.Rows.Add();
                        // The channel cell is always the fixed text "1-1", since this screen
                        // serves one channel.
                        this.dataGridViewDCIR.Rows[i].Cells[0].Value = "1-1";
                        this.dataGridViewDCIR.Rows[i].Cells[1].Value = AutoLinee.ListDCResult[i].Index;
                        this.dataGridViewDCIR.Rows[i].Cells[2].Value = AutoLinee.ListDCResult[i].CELL_ID;
                        this.dataGridViewDCIR.Rows[i].Cells[3].Value = AutoLinee.ListDCResult[i].VT1;
                        this.dataGridViewDCIR.Rows[i].Cells[4].Value = AutoLinee.ListDCResult[i].VT2;
                        this.dataGridViewDCIR.Rows[i].Cells[5].Value = AutoLinee.ListDCResult[i].CurrentValue;
                        this.dataGridViewDCIR.Rows[i].Cells[6].Value = AutoLinee.ListDCResult[i].DCIR;
                        this.dataGridViewDCIR.Rows[i].Cells[7].Value = AutoLinee.ListDCResult[i].D_DCIR;
                        this.dataGridViewDCIR.Rows[i].Cells[8].Value = AutoLinee.ListDCResult[i].C_DCIR;
                        this.dataGridViewDCIR.Rows[i].Cells[9].Value = AutoLinee.ListDCResult[i].AbsTime;
                        this.dataGridViewDCIR.Rows[i].Cells[10].Value = AutoLinee.ListDCResult[i].TEMPERATURE;
                        this.dataGridViewDCIR.Rows[i].Cells[11].Value = AutoLinee.ListDCResult[i].DCIRCap;
                        this.dataGridViewDCIR.Rows[i].Cells[12].Value = AutoLinee.ListDCResult[i].DCIRLowLimit;
                        this.dataGridViewDCIR.Rows[i].Cells[13].Value = AutoLinee.ListDCResult[i].NG_OK;
                        // The colour goes on cell 11, the DCIR upper-limit column. An NG_OK value
                        // other than exactly "NG" or "OK" leaves that cell's colour unchanged.
                        if (AutoLinee.ListDCResult[i].NG_OK == "NG")
                        {
                            this.dataGridViewDCIR.Rows[i].Cells[11].Style.ForeColor = Color.Red;
                        }
                        else if (AutoLinee.ListDCResult[i].NG_OK == "OK")
                        {
                            this.dataGridViewDCIR.Rows[i].Cells[11].Style.ForeColor = Color.Green;
                        }

                        // Moving the current cell to each new row leaves the grid scrolled to the
                        // last result when the loop ends.
                        this.dataGridViewDCIR.CurrentCell = this.dataGridViewDCIR.Rows[i].Cells[0];
                    }
                    // Only the newest result's data file is plotted. An empty path leaves
                    // GetNdcData reading nothing and pushes empty series to the curve.
                    ndcpath = AutoLinee.ListDCResult[AutoLinee.ListDCResult.Count - 1].NdcPath;
                    #region 取点显示
                    GraphicDisplay(ndcpath);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RefreshDcrView(){0}", ex));
            }

        }

        #region 打开关闭设置
        /// <summary>
        /// 打开Dcr设置
        /// </summary>
        public void EnableDcrSet()
        {
            // Enables the same controls that DisableDcrSet disables. The barcode box is not in
            // either list, so it stays editable in both states.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.WX_DCIR_1Ch)
            {
                this.groupDcrVSet.Enabled = true;
                this.textBoxTestingProcess.Enabled = true;
                this.btnTestingProcess.Enabled = true;
                this.limitTextBoxCap.Enabled = true;
                this.limitTextBoxLower.Enabled = true;
                this.limitTextBoxTemp.Enabled = true;
                this.limitTextBoxTempCompensat.Enabled = true;
            }
        }
        /// <summary>
        /// 关闭设置
        /// </summary>
        public void DisableDcrSet()
        {
            // In other start modes the enabled state is left unchanged.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.WX_DCIR_1Ch)
            {
                this.groupDcrVSet.Enabled = false;
                this.textBoxTestingProcess.Enabled = false;
                this.btnTestingProcess.Enabled = false;
                this.limitTextBoxCap.Enabled = false;
                this.limitTextBoxLower.Enabled = false;
                this.limitTextBoxTemp.Enabled = false;
                this.limitTextBoxTempCompensat.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// 初始化曲线
        /// </summary>
        public void initcurve()
        {
            // The order matters: LoadHistoryInformation fills the list and grid and returns a
            // path, InitCurve creates _curverItem and _curve, and only then can GraphicDisplay
            // plot through UpdateCurve.
            if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.WX_DCIR_1Ch)
            {
                return;
            }
            // The path may be empty when there is no history, and the curve is still initialised
            // and drawn empty.
            string ndcPath = LoadHistoryInformation();
            // Each call builds new curve objects, and the previous graph control is replaced when
            // CurvorDrawing next runs.
            InitCurve();
            GraphicDisplay(ndcPath);
        }

        /// <summary>
        /// 参数检查
        /// </summary>
        /// <returns></returns>
        public bool ParameterCkeck()
        {
            // Other modes always pass. In this mode, the checks run in a fixed order, and the
            // first failure shows its message and returns false, so only one problem is reported
            // at a time.
            if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.WX_DCIR_1Ch)
            {
                return true;
            }
            // These checks only test for blank text, not whether the numbers are in range. The
            // hidden cycle boxes are not checked, because GetDCRConfig skips blank cycle text.
            if (string.IsNullOrWhiteSpace(limitTextBoxTempCompensat.Text))
            {
                MessageBox.Show("温度补偿值不能为空");
                return false;
            }
            if (string.IsNullOrWhiteSpace(limitTextBoxTemp.Text))
            {
                MessageBox.Show(Resource.temp + Resource.value + Resource.cannotBeEmpty);
                return false;
            }
            if (string.IsNullOrWhiteSpace(textBoxTestingProcess.Text))
            {
                MessageBox.Show(Resource.LocalProcessStepPathCanNotBeEmpty);
                return false;
            }
            if (string.IsNullOrWhiteSpace(limitTextBoxCap.Text))
            {
                MessageBox.Show("DCIR" + Resource.upper + Resource.cannotBeEmpty);
                return false;
            }
            if (string.IsNullOrWhiteSpace(limitTextBoxLower.Text))
            {
                MessageBox.Show("DCIR" + Resource.lower + Resource.cannotBeEmpty);
                return false;
            }

            if (string.IsNullOrWhiteSpace(limitTextBoxBarCode.Text))
            {
                MessageBox.Show(Resource.BarNOAir);
                return false;
            }

            if (string.IsNullOrWhiteSpace(TextBoxStepV1.Text))
            {
                MessageBox.Show(Resource.DCRParV1StepNoEmpty);
                return false;
            }

            if (string.IsNullOrWhiteSpace(TextBoxStepV2.Text))
            {
                MessageBox.Show(Resource.DCRParV2StepNoEmpty);
                return false;
            }

            // The N boxes are only required for the mode whose radio is checked, matching which
            // boxes GetDCRConfig parses.
            if (this.radioV1Seq.Checked && string.IsNullOrWhiteSpace(txtV1Seq.Text))
            {
                MessageBox.Show(Resource.DCRParV1RecordNoEmpty);
                return false;
            }

            if (this.radioV1Time.Checked && string.IsNullOrWhiteSpace(txtV1Time.Text))
            {
                MessageBox.Show(Resource.DCRParV1TimeNoEmpty);
                return false;
            }

            if (this.radioV2Seq.Checked && string.IsNullOrWhiteSpace(txtV2Seq.Text))
            {
                MessageBox.Show(Resource.DCRParV2RecordNoEmpty);
                return false;
            }

            if (this.radioV2Time.Checked && string.IsNullOrWhiteSpace(txtV2Time.Text))
            {
                MessageBox.Show(Resource.DCRParV2TimeNoEmpty);
                return false;
            }

            if (string.IsNullOrWhiteSpace(TextBoxCurrent.Text))
            {
                MessageBox.Show(Resource.DCRParI1StepNoEmpty);
                return false;
            }

            if (string.IsNullOrWhiteSpace(TextBoxCurrent2.Text))
            {
                MessageBox.Show(Resource.DCRParI2StepNoEmpty);
                return false;
            }

            if (this.radioI1Seq.Checked && string.IsNullOrWhiteSpace(txtI1Seq.Text))
            {
                MessageBox.Show(Resource.DCRParI1RecordNoEmpty);
                return false;
            }

            if (this.radioI1Time.Checked && string.IsNullOrWhiteSpace(txtI1Time.Text))
            {
                MessageBox.Show(Resource.DCRParI1TimeNoEmpty);
                return false;
            }

            if (this.radioI2Seq.Checked && string.IsNullOrWhiteSpace(txtI2Seq.Text))
            {
                MessageBox.Show(Resource.DCRParI2RecordNoEmpty);
                return false;
            }

            if (this.radioI2Time.Checked && string.IsNullOrWhiteSpace(txtI2Time.Text))
            {
                MessageBox.Show(Resource.DCRParI2TimeNoEmpty);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取历史数据加载表格
        /// </summary>
        /// <returns></returns>
        public string LoadHistoryInformation()
        {
            // Returns the data-file path of the last history entry, or an empty string when there
            // is no folder, no readable file or no usable rows. Every failure is logged, not
            // thrown.
            string ndcpath = string.Empty;
            try
            {
                // History lives in a TemporaryFile subfolder of the configured backup path.
                string backupPathTmp = _autoLine.Config.BackUpPath + "\\TemporaryFile";
                if (!Directory.Exists(backupPathTmp))
                {
                    // Without the folder, nothing is loaded and the grid stays as it is.
                    return ndcpath;
                }
                // Only today's file is read, named by the local date, for example 2024-03-05.csv
                // for that day.
                string strFilePath = backupPathTmp + "\\" + System.DateTime.Now.ToString("yyyy-MM-dd") + ".csv";
                CsvStreamReader csv = new CsvStreamReader(strFilePath);

                // Rows are read from index 1 to RowCount inclusive, and each row's fields from
                // columns 1 to 15 in grid order, with column 15 holding the data-file path.
                for (int j = 1; j <= csv.RowCount; j++)
                {
                    AutoLine.AutoLine.DCIR_1CH_Data dcirdata = new AutoLine.AutoLine.DCIR_1CH_Data();
                    dcirdata.CHANNEL = csv[j, 1];
                    dcirdata.Index = csv[j, 2];
                    dcirdata.CELL_ID = csv[j, 3];
                    dcirdata.VT1 = csv[j, 4];
                    dcirdata.VT2 = csv[j, 5];
                    dcirdata.CurrentValue = csv[j, 6];
                    dcirdata.DCIR = csv[j, 7];
                    dcirdata.D_DCIR = csv[j, 8];
                    dcirdata.C_DCIR = csv[j, 9];
                    dcirdata.AbsTime = csv[j, 10];
                    dcirdata.TEMPERATURE = csv[j, 11];
                    dcirdata.DCIRCap = csv[j, 12];
                    dcirdata.DCIRLowLimit = csv[j, 13];
                    dcirdata.NG_OK = csv[j, 14];
                    dcirdata.NdcPath = csv[j, 15];
                    // Entries are appended to the shared list without clearing it first, so any
                    // results already in the list stay ahead of them.
                    _autoLine.ListDCResult.Add(dcirdata);
                }
                // DelDCRRepeatData receives the combined list before the row count is taken from
                // it.
                _autoLine.DelDCRRepeatData(_autoLine.ListDCResult);
                // The last entry's Index is taken as the number of rows to show, and the grid
                // shows that many entries from the end of the list. For example, with 12 entries
                // whose last Index is "5", rows come from list positions 7 to 11 (12 − 5 + j). An
                // empty list or an Index larger than the count throws, and the exception is caught
                // below.
                int CellCount = Int32.Parse(_autoLine.ListDCResult[_autoLine.ListDCResult.Count - 1].Index);
                //加载历史数据并显示
                for (int j = 0; j < CellCount; j++)
                {
                    // Rows[j] assumes the grid was empty before this loop. initcurve calls this
                    // method once, before any refresh.
                    dataGridViewDCIR.Rows.Add();
                    dataGridViewDCIR.Rows[j].Cells[0].Value = "1-1";
                    dataGridViewDCIR.Rows[j].Cells[1].Value = _autoLine.ListDCResult[_autoLine.ListDCResult.Count - CellCount + j].Index;
                    dataGridViewDCIR.Rows[j].Cells[2].Value = _autoLine.ListDCResult[_autoLine.ListDCResult.Count - CellCount + j].CELL_ID;
                    dataGridViewDCIR.Rows[j].Cells[3].Value = _autoLine.ListDCResult[_autoLine.ListDCResult.Count - CellCount + j].VT1;
                    dataGridViewDCIR.Rows[j].Cells[4].Value = _autoLine.ListDCResult[_autoLine.ListDCResult.Count - CellCount + j].VT2;
                    dataGridViewDCIR.Rows[j].Cells[5].Value = _autoLine.ListDCResult[_autoLine.ListDCResult.Count - CellCount + j].CurrentValue;
                    dataGridViewDCIR.Rows[j].Cells[6].Value = _autoLine.ListDCResult[_autoLine.ListDCResult.Count - CellCount + j].DCIR;
                    dataGridViewDCIR.Rows[j].Cells[7].Value = _autoLine.ListDCResult[_autoLine.ListDCResult.Count - CellCount + j].D_DCIR;
                    dataGridViewDCIR.Rows[j].Cells[8].Value = _autoLine.ListDCResult[_autoLine.ListDCResult.Count - CellCount + j].C_DCIR;
                    dataGridViewDCIR.Rows[j].Cells[9].Value = _autoLine.ListDCResult[_autoLine.ListDCResult.Count - CellCount + j].AbsTime;
                    dataGridViewDCIR.Rows[j].Cells[10].Value = _autoLine.ListDCResult[_autoLine.ListDCResult.Count - CellCount + j].TEMPERATURE;
                    dataGridViewDCIR.Rows[j].Cells[11].Value = _autoLine.ListDCResult[_autoLine.ListDCResult.Count - CellCount + j].DCIRCap;
                    dataGridViewDCIR.Rows[j].Cells[12].Value = _autoLine.ListDCResult[_autoLine.ListDCResult.Count - CellCount + j].DCIRLowLimit;
                    dataGridViewDCIR.Rows[j].Cells[13].Value = _autoLine.ListDCResult[_autoLine.ListDCResult.Count - CellCount + j].NG_OK;
                    if (AutoLinee.ListDCResult[AutoLinee.ListDCResult.Count - CellCount + j].NG_OK == "NG")
                    {
                        dataGridViewDCIR.Rows[j].Cells[11].Style.ForeColor = Color.Red;
                    }
                    else if (AutoLinee.ListDCResult[AutoLinee.ListDCResult.Count - CellCount + j].NG_OK == "OK")
                    {
                        dataGridViewDCIR.Rows[j].Cells[11].Style.ForeColor = Color.Green;
                    }
                    dataGridViewDCIR.CurrentCell = dataGridViewDCIR.Rows[j].Cells[0];
                }
                // This path is what initcurve passes on to GraphicDisplay.
                ndcpath = _autoLine.ListDCResult[_autoLine.ListDCResult.Count - 1].NdcPath;
                return ndcpath;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LoadHistoryInformation{0}", ex));
                return ndcpath;
            }
        }

        /// <summary>
        /// 导数据函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportWxDcir1ChDcirResult(object sender, CancelEventArgs e)
        {
            // Builds the export from the entries that ReadFromExcelFile places in the list plus
            // every current grid row, writes them to a one-sheet workbook and overwrites the
            // chosen file. Failures are logged by message only.
            try
            {
                //定义Sheet中的行
                int iRowNo = 1;
                string dllName = string.Empty;
                string fileName = string.Empty;
                string fileFullPath = string.Empty;
                //导出文件夹
                fileName = _fileDialog.FileName;

                LogFile.LogHit(string.Format("导数据DCR路径:{0}", fileName));
                //导出文件扩展名
                string extName = Path.GetExtension(fileName).ToLower();

                // Any other extension is logged and nothing is written, but the dialog still
                // closes, with no message to the user.
                if (extName != ".xlsx")
                {
                    LogFile.LogErr(string.Format("文件格式错误:{0}", extName));
                    return;
                }
                //刷新整理历史数据和现有测试数据，组成要导出的数据
                //1.读取历史数据
                AutoLine.FixtureStatus fs = null;
                List<AutoLine.AutoLine.DCIR_1CH_Data> _DcrDataExport = new List<AutoLine.AutoLine.DCIR_1CH_Data>();
                // Whatever ReadFromExcelFile adds to _DcrDataExport is written before the grid
                // rows, so it comes first in the sheet.
                _autoLine.ReadFromExcelFile(fs, _DcrDataExport, false, fileName);
                //2.读取线上数据
                foreach (DataGridViewRow item in this.dataGridViewDCIR.Rows)
                {
                    AutoLine.AutoLine.DCIR_1CH_Data dcirdata = new AutoLine.AutoLine.DCIR_1CH_Data();
                    // Every cell from 0 to 13 must be non-null; a null cell throws here, the outer
                    // handler logs it, and no file is written. NdcPath is not taken from the grid.
                    dcirdata.CHANNEL = item.Cells[0].Value.ToString();
                    dcirdata.Index = item.Cells[1].Value.ToString();
                    dcirdata.CELL_ID = item.Cells[2].Value.ToString();
                    dcirdata.VT1 = item.Cells[3].Value.ToString();
                    dcirdata.VT2 = item.Cells[4].Value.ToString();
                    dcirdata.CurrentValue = item.Cells[5].Value.ToString();
                    dcirdata.DCIR = item.Cells[6].Value.ToString();
                    dcirdata.D_DCIR = item.Cells[7].Value.ToString();
                    dcirdata.C_DCIR = item.Cells[8].Value.ToString();
                    dcirdata.AbsTime = item.Cells[9].Value.ToString();
                    dcirdata.TEMPERATURE = item.Cells[10].Value.ToString();
                    dcirdata.DCIRCap = item.Cells[11].Value.ToString();
                    dcirdata.DCIRLowLimit = item.Cells[12].Value.ToString();
                    dcirdata.NG_OK = item.Cells[13].Value.ToString();
                    _DcrDataExport.Add(dcirdata);
                }
                //XSSFWorkbook工作簿 (.xlsx)  HSSFWorkbook工作簿 (.xls)
                XSSFCell cell = null;
                // XSSF produces the .xlsx format, which matches the extension required above.
                IWorkbook workBook = new XSSFWorkbook();

                #region 定义行与列样式
                NPOI.XSSF.Model.StylesTable st = (workBook as XSSFWorkbook).GetStylesSource();
                XSSFCellStyle dateStyle = st.CreateCellStyle();
                IDataFormat format = workBook.CreateDataFormat();
                dateStyle.DataFormat = format.GetFormat("yyyy-mm-dd hh:mm:ss");
                //定义Double格式单元格
                XSSFCellStyle doulbeStyle = st.CreateCellStyle();
                doulbeStyle.DataFormat = (short)st.PutNumberFormat("0.00000");
                //定义表头样式
                XSSFCellStyle hearderstyle = (XSSFCellStyle)st.CreateCellStyle();
                hearderstyle.Alignment = HorizontalAlignment.Center;
                hearderstyle.FillForegroundColor = 50;
                hearderstyle.FillPattern = FillPattern.SolidForeground;

                IFont Headfont = workBook.CreateFont();
                Headfont.FontHeightInPoints = 10;
                Headfont.Boldweight = (short)FontBoldWeight.Bold;
                Headfont.FontName = "宋体";
                hearderstyle.SetFont(Headfont);


                //定义单元格的加粗的样式
                hearderstyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                hearderstyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                hearderstyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                hearderstyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;

                //定义单元格的样式
                XSSFCellStyle columnstyle = (XSSFCellStyle)st.CreateCellStyle();
                IFont Columfont = workBook.CreateFont();
                Columfont.FontHeightInPoints = 9;
                Columfont.FontName = "宋体";
                columnstyle.Alignment = HorizontalAlignment.Center;
                columnstyle.SetFont(Columfont);
                columnstyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                columnstyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                columnstyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                columnstyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                #endregion

                //dataResult0表
                XSSFSheet sheet0 = workBook.CreateSheet() as XSSFSheet;
                // The single sheet is at index 0, so it is renamed by index right after creation.
                workBook.SetSheetName(0, "Result数据");
                if (sheet0 == null)
                {
                    LogFile.LogErr("sheet in null");
                    return;
                }
                #region Result数据
                IRow hssfrow0 = sheet0.CreateRow(0);
                // 99 marks "no temperature column seen yet". The column whose header text is "温度"
                // is recorded, and every header is written at its own grid index so that it lines
                // up with the data cells below. The match is on the displayed text, so it depends
                // on the header set by RefreshLanguage.
                int _dcrIgnoreColums = 99;
                // The header row gets one cell per grid column, 15 including the blank filler
                // column, while each data row below gets 14.
                for (int a = 0; a < dataGridViewDCIR.ColumnCount; ++a)
                {
                    if (dataGridViewDCIR.Columns[a].HeaderText == "温度")
                    {
                        _dcrIgnoreColums = a;
                        cell = hssfrow0.CreateCell(a) as XSSFCell;
                        cell.CellStyle = hearderstyle;
                        cell.SetCellValue(dataGridViewDCIR.Columns[a].HeaderText);
                        continue;
                    }
                    else if (a > _dcrIgnoreColums)
                    {
                        cell = hssfrow0.CreateCell(a) as XSSFCell;
                        cell.CellStyle = hearderstyle;
                        cell.SetCellValue(dataGridViewDCIR.Columns[a].HeaderText);
                    }
                    else
                    {
                        cell = hssfrow0.CreateCell(a) as XSSFCell;
                        cell.CellStyle = hearderstyle;
                        cell.SetCellValue(dataGridViewDCIR.Columns[a].HeaderText);
                    }
                }
                //行循环
                foreach (var datadetial in _DcrDataExport)
                {
                    // Each record becomes one row of 14 cells, in the same order as grid columns 0
                    // to 13. Every value is written as a string, so numbers appear as text cells
                    // in the sheet.
                    int colummIndex = 0;
                    hssfrow0 = sheet0.CreateRow(iRowNo);
                    cell = hssfrow0.CreateCell(colummIndex++) as XSSFCell;
                    cell.CellStyle = columnstyle;
                    cell.SetCellValue(datadetial.CHANNEL);

                    cell = hssfrow0.CreateCell(colummIndex++) as XSSFCell;
                    cell.CellStyle = columnstyle;
                    cell.SetCellValue(datadetial.Index);

                    cell = hssfrow0.CreateCell(colummIndex++) as XSSFCell;
                    cell.CellStyle = columnstyle;
                    cell.SetCellValue(datadetial.CELL_ID);

                    cell = hssfrow0.CreateCell(colummIndex++) as XSSFCell;
                    cell.CellStyle = columnstyle;
                    cell.SetCellValue(datadetial.VT1);

                    cell = hssfrow0.CreateCell(colummIndex++) as XSSFCell;
                    cell.CellStyle = columnstyle;
                    cell.SetCellValue(datadetial.VT2);

                    cell = hssfrow0.CreateCell(colummIndex++) as XSSFCell;
                    cell.CellStyle = columnstyle;
                    cell.SetCellValue(datadetial.CurrentValue);

                    cell = hssfrow0.CreateCell(colummIndex++) as XSSFCell;
                    cell.CellStyle = columnstyle;
                    cell.SetCellValue(datadetial.DCIR);

                    cell = hssfrow0.CreateCell(colummIndex++) as XSSFCell;
                    cell.CellStyle = columnstyle;
                    cell.SetCellValue(datadetial.D_DCIR);

                    cell = hssfrow0.CreateCell(colummIndex++) as XSSFCell;
                    cell.CellStyle = columnstyle;
                    cell.SetCellValue(datadetial.C_DCIR);

                    cell = hssfrow0.CreateCell(colummIndex++) as XSSFCell;
                    cell.CellStyle = columnstyle;
                    cell.SetCellValue(datadetial.AbsTime);

                    cell = hssfrow0.CreateCell(colummIndex++) as XSSFCell;
                    cell.CellStyle = columnstyle;
                    cell.SetCellValue(datadetial.TEMPERATURE);

                    cell = hssfrow0.CreateCell(colummIndex++) as XSSFCell;
                    cell.CellStyle = columnstyle;
                    cell.SetCellValue(datadetial.DCIRCap);

                    cell = hssfrow0.CreateCell(colummIndex++) as XSSFCell;
                    cell.CellStyle = columnstyle;
                    cell.SetCellValue(datadetial.DCIRLowLimit);

                    cell = hssfrow0.CreateCell(colummIndex++) as XSSFCell;
                    cell.CellStyle = columnstyle;
                    cell.SetCellValue(datadetial.NG_OK);

                    // Row 0 is the header, so for example 3 records fill sheet rows 1 to 3.
                    iRowNo++;
                }
                #endregion

                // 写Excel
                File.OpenWrite(fileName).Close();
                // FileMode.Create replaces any existing content, so the file holds only the
                // workbook written here.
                FileStream fileStream = new FileStream(fileName, FileMode.Create);
                workBook.Write(fileStream);
                fileStream.Close();
                ClearMemory.Clear();
                // The success tip is only reached after the file has been written and closed.
                AutoLinee.SendTip(1, Common.Log.Leaver.F, Resource.ExportTestResultsSuccess);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, without the stack trace, which differs
                // from the other handlers in this class.
                LogFile.LogErr(string.Format("ExportWxDcir1ChDcirResult函数异常消息{0}", ex.Message));
            }
        }

        /// <summary>
        /// 取点数据显示
        /// </summary>
        /// <param name="strPath"></param>
        public void GraphicDisplay(string strPath)
        {
            // GetNdcData returns true on almost every path, including an empty path and a logged
            // exception, so the success log line does not prove that data was plotted.
            try
            {
                if (GetNdcData(strPath))
                {
                    LogFile.LogHit(Resource.AddDisplaySuccess);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// 读取ndc文件
        /// </summary>
        /// <param name="strPath"></param>
        public bool GetNdcData(string strPath)
        {
            // 循环读取ndc文件中的记录
            Common.Ndc.NdcFile ndcFile = null;
            // Five series are kept: index 0 is current in mA, 1 is voltage in V, 4 is the time
            // axis in seconds, and 2 and 3 stay empty. UpdateCurve depends on this layout.
            List<List<double>> Yvalue = new List<List<double>>();
            for (int i = 0; i < 5; ++i)
            {
                Yvalue.Add(new List<double>());
            }
            try
            {
                SystemUnit unit = new SystemUnit();
                for (int i = 0; i < 5; ++i)
                {
                    Yvalue[i] = new List<double>();
                }
                // Dley adds up the end times of earlier steps, so that time restarting at each
                // step still plots as one rising axis. For example, a step with records at 1, 2
                // and 3 s followed by a step with 1 and 2 s plots as 1, 2, 3, 4 and 5 s.
                double Dley = 0;
                double cullyear = 0;
                uint cullcycle = 0;
                uint cullstep = 0;
                if (!string.IsNullOrWhiteSpace(strPath))
                {
                    if (ndcFile != null)
                    {
                        ndcFile.CloseFile();
                        ndcFile = null;
                        return false;
                    }
                    ndcFile = new Common.Ndc.NdcFile();
                    ndcFile.FilePathMain = strPath;
                    // A file that fails to open is closed and reported in a message box. The
                    // finally block still pushes the empty series, which clears the curves.
                    if (!ndcFile.OpenFile(true))
                    {
                        ndcFile.CloseFile();
                        ndcFile = null;
                        System.Windows.Forms.MessageBox.Show("打开文件失败");
                        return false;
                    }
                    // The loop index is 0-based while Seek is given i + 1, so records are
                    // addressed from 1 up to DataCount.
                    for (uint i = 0; i < ndcFile.DataCount(0, 0, 0, 0); ++i)
                    {
                        ndcFile.Seek(0, i + 1, 0, 0);
                        // Records that fail IsOK are skipped without updating the previous cycle,
                        // step or time, so they do not affect the offset.
                        if (!ndcFile.IsOK())
                        {
                            continue;
                        }
                        // The first usable record is compared with cycle 0 and step 0 and can add
                        // to the offset, but only the starting cullyear of 0 is added.
                        if (cullcycle != ndcFile.CycleID() || cullstep != ndcFile.StepID())
                        {
                            Dley += cullyear;
                        }

                        cullyear = ndcFile.TestTime();
                        cullcycle = ndcFile.CycleID();
                        cullstep = ndcFile.StepID();
                        // The x value is the offset plus this record's test time, converted to
                        // display seconds.
                        Yvalue[4].Add(SystemUnit.ToDisplayValue(Dley + cullyear, UnitIndex.t_s));
                        Yvalue[0].Add(ndcFile.Curr(UnitIndex.I_mA));
                        Yvalue[1].Add(ndcFile.Volt(UnitIndex.V_V));
                    }
                }
                // An empty or blank path skips reading and still returns true, with empty series.
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return true;
            }
            finally
            {
                // The finally block runs on every path, so the file is always closed and the curve
                // always gets the series, full or empty.
                if (ndcFile != null)
                {
                    ndcFile.CloseFile();
                    ndcFile = null;
                }
                // This can run off the UI thread, so OnFinishLoad moves the update onto the
                // control's thread.
                OnFinishLoad(Yvalue);
            }
        }
        /// <summary>
        /// 推送界面加载执行线程
        /// </summary>
        /// <param name="yd"></param>
        private void OnFinishLoad(List<List<double>> yd)
        {
            try
            {
                // The disposed check stops an update from reaching a closed control. An Invoke
                // before the window handle exists throws, and that is caught and logged here.
                if (!this.IsDisposed)
                {
                    DelegateUpdateCurve delegateUpdateCurve = UpdateCurve;
                    // Invoke blocks the caller until UpdateCurve has finished on the UI thread.
                    this.Invoke(delegateUpdateCurve, yd);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// 更新曲线
        /// </summary>
        /// <param name="obj"></param>
        private void UpdateCurve(object obj)
        {
            // Anything other than the series list is ignored without redrawing.
            var curverItem = obj as List<List<double>>;
            if (curverItem != null)
            {
                // The Y lines in _curverItem, current first and then voltage, are matched to
                // series i by index, and each uses series 4 as its x values. Their order must
                // match the Yvalue layout in GetNdcData.
                for (int i = 0; i < _curverItem.YName.Count; i++)
                {
                    _curve.RemoveCurver(_curverItem.YName[i], "");
                    _curve.SetYScale(_curverItem.YName[i], curverItem[i], _curverItem.YName.Count, i + 1, 1, false);
                    _curve.AddLineItem(_curverItem.YName[i].YAxisType, _curverItem.YName[i].YLabel, curverItem[4],
                        curverItem[i], _curverItem.BackColor, _curverItem.YName[i].ForeColor, "", -1);
                }
                // The chart cursor is switched off after each redraw.
                _curve.BTSGraphControl.ChartCursorType = ValmeDex.BTSGraphControl.enumChartCursorType.None;
                CurvorDrawing();
            }
        }
        /// <summary>
        /// 曲线绘制
        /// </summary>
        private void CurvorDrawing()
        {
            // Returns early if InitCurve has not run. Otherwise it clears the display panel and
            // adds the graph control again, so the panel always holds only the current curve.
            BTSGraphDemo curve = _curve;
            if (curve == null)
            {
                return;
            }
            // Clearing first removes the previous graph control, which may belong to an older
            // curve object replaced by InitCurve.
            this.groupPanelImageDisplay.Controls.Clear();
            this.groupPanelImageDisplay.Controls.Add(curve.BTSGraphControl);
            curve.BTSGraphControl.IsDrawBorder = false;
            curve.BTSGraphControl.AxisChange();
            curve.BTSGraphControl.Dock = DockStyle.Fill;
            curve.BTSGraphControl.ResizeMasterPane();
            this.Invalidate();
        }
        /// <summary>
        /// 曲线初始化
        /// </summary>
        public void InitCurve()
        {
            // Describes the plot: total time on the x axis, current on Y1 in red (mA) and voltage
            // on Y2 in blue (V). The units match what GetNdcData reads.
            _curverItem = new CurverItem();
            _curverItem.Text = "时间-电压曲线";
            _curverItem.Tooltip = "时间---电压曲线";
            _curverItem.XType = Common.Nda.Curve.AxisType.totalTime;
            _curverItem.UnitIndex = UnitIndex.t_hms;
            _curverItem.IsShow = true;
            _curverItem.BackColor = Color.White;
            //电流
            CurverLineItem curt = new CurverLineItem();
            // The Y1 and Y2 order here is the index order UpdateCurve uses, so it must stay
            // current first, then voltage.
            curt.YAxisType = "Y1";
            curt.ParamType = Common.Nda.Curve.AxisType.Current;
            curt.UnitIndex = UnitIndex.I_mA;
            curt.ForeColor = Color.Red;
            curt.IsShow = true;
            _curverItem.YName.Add(curt);
            //电压
            curt = new CurverLineItem();
            curt.YAxisType = "Y2";
            curt.ParamType = Common.Nda.Curve.AxisType.Vol;
            curt.UnitIndex = UnitIndex.V_V;
            curt.ForeColor = Color.Blue;
            curt.IsShow = true;
            _curverItem.YName.Add(curt);
            
            // The curve object is built from _curverItem, so the Y lines must be added before this
            // point.
            _curve = new MultiYDemo(_curverItem);
            _curve.IsCheckModule = false;
            _curve.ClickMode = MultiYDemo.enumClickMode.Tracker;
            _curve.TipMode = MultiYDemo.enumTipMode.MaxMouseMoveTracker;
            _curve.IsShowLabelTitle = true;
            // ClickMode is assigned twice, and this later assignment wins, leaving click tracking
            // off.
            _curve.ClickMode = MultiYDemo.enumClickMode.None;
        }

        #endregion

        /// <summary>
        /// 组件滚动条出现
        /// </summary>
        /// 
        public void DrawImg()
        {
            // Auto-scroll lets the settings panels show all their controls when the control is
            // smaller than the designed size.
            this.groupDcrVSet.AutoScroll = true;
            this.groupPanelparameterSet.AutoScroll = true;
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container disposes the timer and the context menu, which stops the
            // refresh ticks.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Besides layout, this wires every event handler in the class: the timer tick, the two
        /// menu items, the radio CheckedChanged handlers, the barcode Click, TextChanged and KeyUp
        /// handlers, the grid right-click, the settings panel's mouse wheel and Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WX_DCIR1CH));
            this.timerWXDCRShow = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripWXDCR = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.groupDcrVSet = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupDcrI2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDcrICycle2 = new System.Windows.Forms.Label();
            this.TextBoxCycle2 = new CommonCtrl.LimitTextBox();
            this.lblDcrICycleFrom2 = new System.Windows.Forms.Label();
            this.lblI2Time = new System.Windows.Forms.Label();
            this.txtI2Time = new CommonCtrl.LimitTextBox();
            this.radioI2Time = new System.Windows.Forms.RadioButton();
            this.lblI2Seq = new System.Windows.Forms.Label();
            this.txtI2Seq = new CommonCtrl.LimitTextBox();
            this.radioI2Seq = new System.Windows.Forms.RadioButton();
            this.radioILastRecord2 = new System.Windows.Forms.RadioButton();
            this.radioIFirstRecord2 = new System.Windows.Forms.RadioButton();
            this.lblDcrIStep2 = new System.Windows.Forms.Label();
            this.TextBoxCurrent2 = new CommonCtrl.LimitTextBox();
            this.lblDcrIStepFrom2 = new System.Windows.Forms.Label();
            this.groupDcrI = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDcrICycle = new System.Windows.Forms.Label();
            this.TextBoxCycle1 = new CommonCtrl.LimitTextBox();
            this.lblDcrICycleFrom = new System.Windows.Forms.Label();
            this.lblI1Time = new System.Windows.Forms.Label();
            this.txtI1Time = new CommonCtrl.LimitTextBox();
            this.radioI1Time = new System.Windows.Forms.RadioButton();
            this.lblI1Seq = new System.Windows.Forms.Label();
            this.txtI1Seq = new CommonCtrl.LimitTextBox();
            this.radioI1Seq = new System.Windows.Forms.RadioButton();
            this.radioILastRecord = new System.Windows.Forms.RadioButton();
            this.radioIFirstRecord = new System.Windows.Forms.RadioButton();
            this.lblDcrIStep = new System.Windows.Forms.Label();
            this.TextBoxCurrent = new CommonCtrl.LimitTextBox();
            this.lblDcrIStepFrom = new System.Windows.Forms.Label();
            this.groupDcrV2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDcrV2Cycle = new System.Windows.Forms.Label();
            this.TextBoxCycleV2 = new CommonCtrl.LimitTextBox();
            this.lblDcrV2CycleFrom = new System.Windows.Forms.Label();
            this.lblV2Time = new System.Windows.Forms.Label();
            this.txtV2Time = new CommonCtrl.LimitTextBox();
            this.radioV2Time = new System.Windows.Forms.RadioButton();
            this.lblV2Seq = new System.Windows.Forms.Label();
            this.txtV2Seq = new CommonCtrl.LimitTextBox();
            this.radioV2Seq = new System.Windows.Forms.RadioButton();
            this.radioV2LastRecord = new System.Windows.Forms.RadioButton();
            this.radioV2FirstRecord = new System.Windows.Forms.RadioButton();
            this.lblDcrV2Step = new System.Windows.Forms.Label();
            this.TextBoxStepV2 = new CommonCtrl.LimitTextBox();
            this.lblDcrV2StepFrom = new System.Windows.Forms.Label();
            this.groupDcrV1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDcrV1Cycle = new System.Windows.Forms.Label();
            this.TextBoxCycleV1 = new CommonCtrl.LimitTextBox();
            this.lblDcrV1CycleFrom = new System.Windows.Forms.Label();
            this.lblV1Time = new System.Windows.Forms.Label();
            this.txtV1Time = new CommonCtrl.LimitTextBox();
            this.radioV1Time = new System.Windows.Forms.RadioButton();
            this.lblV1Seq = new System.Windows.Forms.Label();
            this.txtV1Seq = new CommonCtrl.LimitTextBox();
            this.radioV1Seq = new System.Windows.Forms.RadioButton();
            this.radioV1LastRecord = new System.Windows.Forms.RadioButton();
            this.radioV1FirstRecord = new System.Windows.Forms.RadioButton();
            this.lblDcrV1Step = new System.Windows.Forms.Label();
            this.TextBoxStepV1 = new CommonCtrl.LimitTextBox();
            this.lblDcrV1StepFrom = new System.Windows.Forms.Label();
            this.groupPanelImageDisplay = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanelparameterSet = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.limitTextBoxTempCompensat = new CommonCtrl.LimitTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.limitTextBoxTemp = new CommonCtrl.LimitTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.limitTextBoxBarCode = new CommonCtrl.LimitTextBox();
            this.limitTextBoxLower = new CommonCtrl.LimitTextBox();
            this.limitTextBoxCap = new CommonCtrl.LimitTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelDCRLowerLimit = new System.Windows.Forms.Label();
            this.labelDCRCap = new System.Windows.Forms.Label();
            this.labelTestingProcess = new System.Windows.Forms.Label();
            this.labelBarCode = new System.Windows.Forms.Label();
            this.btnTestingProcess = new System.Windows.Forms.Button();
            this.textBoxTestingProcess = new System.Windows.Forms.TextBox();
            this.dataGridViewDCIR = new DataGridViewMerge();
            this.ChannelNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerialNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BarCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InitVolt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndVolt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConstantCurrentValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DCIRValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D_DCIR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_DCIR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AbsoluteTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Temp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DCIRCap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DCIRLowerLimit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NULL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripWXDCR.SuspendLayout();
            this.groupDcrVSet.SuspendLayout();
            this.groupDcrI2.SuspendLayout();
            this.groupDcrI.SuspendLayout();
            this.groupDcrV2.SuspendLayout();
            this.groupDcrV1.SuspendLayout();
            this.groupPanelparameterSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDCIR)).BeginInit();
            this.SuspendLayout();
            // 
            // timerWXDCRShow
            // 
            this.timerWXDCRShow.Tick += new System.EventHandler(this.timerWXDCRShow_Tick);
            // 
            // contextMenuStripWXDCR
            // 
            this.contextMenuStripWXDCR.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStripWXDCR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExport,
            this.toolStripMenuItemClear});
            this.contextMenuStripWXDCR.Name = "contextMenuStripFix";
            this.contextMenuStripWXDCR.Size = new System.Drawing.Size(101, 48);
            // 
            // toolStripMenuItemExport
            // 
            this.toolStripMenuItemExport.Name = "toolStripMenuItemExport";
            this.toolStripMenuItemExport.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItemExport.Text = "导出";
            this.toolStripMenuItemExport.Click += new System.EventHandler(this.toolStripMenuItemExport_Click);
            // 
            // toolStripMenuItemClear
            // 
            this.toolStripMenuItemClear.Name = "toolStripMenuItemClear";
            this.toolStripMenuItemClear.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItemClear.Text = "清除";
            this.toolStripMenuItemClear.Click += new System.EventHandler(this.toolStripMenuItemClear_Click);
            // 
            // groupDcrVSet
            // 
            this.groupDcrVSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupDcrVSet.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupDcrVSet.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupDcrVSet.Controls.Add(this.groupDcrI2);
            this.groupDcrVSet.Controls.Add(this.groupDcrI);
            this.groupDcrVSet.Controls.Add(this.groupDcrV2);
            this.groupDcrVSet.Controls.Add(this.groupDcrV1);
            this.groupDcrVSet.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupDcrVSet.DrawTitleBox = false;
            this.groupDcrVSet.Location = new System.Drawing.Point(316, 206);
            this.groupDcrVSet.Name = "groupDcrVSet";
            this.groupDcrVSet.Size = new System.Drawing.Size(428, 160);
            this.groupDcrVSet.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupDcrVSet.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupDcrVSet.Style.BackColorGradientAngle = 90;
            this.groupDcrVSet.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrVSet.Style.BorderBottomWidth = 1;
            this.groupDcrVSet.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupDcrVSet.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrVSet.Style.BorderLeftWidth = 1;
            this.groupDcrVSet.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrVSet.Style.BorderRightWidth = 1;
            this.groupDcrVSet.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrVSet.Style.BorderTopWidth = 1;
            this.groupDcrVSet.Style.CornerDiameter = 4;
            this.groupDcrVSet.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupDcrVSet.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupDcrVSet.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupDcrVSet.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupDcrVSet.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupDcrVSet.TabIndex = 47;
            this.groupDcrVSet.Text = "DCIR取点设置";
            this.groupDcrVSet.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseWheel);
            // 
            // groupDcrI2
            // 
            this.groupDcrI2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupDcrI2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupDcrI2.Controls.Add(this.lblDcrICycle2);
            this.groupDcrI2.Controls.Add(this.TextBoxCycle2);
            this.groupDcrI2.Controls.Add(this.lblDcrICycleFrom2);
            this.groupDcrI2.Controls.Add(this.lblI2Time);
            this.groupDcrI2.Controls.Add(this.txtI2Time);
            this.groupDcrI2.Controls.Add(this.radioI2Time);
            this.groupDcrI2.Controls.Add(this.lblI2Seq);
            this.groupDcrI2.Controls.Add(this.txtI2Seq);
            this.groupDcrI2.Controls.Add(this.radioI2Seq);
            this.groupDcrI2.Controls.Add(this.radioILastRecord2);
            this.groupDcrI2.Controls.Add(this.radioIFirstRecord2);
            this.groupDcrI2.Controls.Add(this.lblDcrIStep2);
            this.groupDcrI2.Controls.Add(this.TextBoxCurrent2);
            this.groupDcrI2.Controls.Add(this.lblDcrIStepFrom2);
            this.groupDcrI2.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupDcrI2.DrawTitleBox = false;
            this.groupDcrI2.Location = new System.Drawing.Point(2, 249);
            this.groupDcrI2.Name = "groupDcrI2";
            this.groupDcrI2.Size = new System.Drawing.Size(417, 78);
            this.groupDcrI2.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupDcrI2.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupDcrI2.Style.BackColorGradientAngle = 90;
            this.groupDcrI2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrI2.Style.BorderBottomWidth = 1;
            this.groupDcrI2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupDcrI2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrI2.Style.BorderLeftWidth = 1;
            this.groupDcrI2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrI2.Style.BorderRightWidth = 1;
            this.groupDcrI2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrI2.Style.BorderTopWidth = 1;
            this.groupDcrI2.Style.CornerDiameter = 4;
            this.groupDcrI2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupDcrI2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupDcrI2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupDcrI2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupDcrI2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupDcrI2.TabIndex = 39;
            this.groupDcrI2.Text = "电流I2取值";
            // 
            // lblDcrICycle2
            // 
            this.lblDcrICycle2.AutoSize = true;
            this.lblDcrICycle2.Location = new System.Drawing.Point(85, 29);
            this.lblDcrICycle2.Name = "lblDcrICycle2";
            this.lblDcrICycle2.Size = new System.Drawing.Size(29, 12);
            this.lblDcrICycle2.TabIndex = 22;
            this.lblDcrICycle2.Text = "循环";
            this.lblDcrICycle2.Visible = false;
            // 
            // TextBoxCycle2
            // 
            this.TextBoxCycle2.Location = new System.Drawing.Point(35, 26);
            this.TextBoxCycle2.Name = "TextBoxCycle2";
            this.TextBoxCycle2.Size = new System.Drawing.Size(47, 21);
            this.TextBoxCycle2.TabIndex = 21;
            this.TextBoxCycle2.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.TextBoxCycle2.Visible = false;
            // 
            // lblDcrICycleFrom2
            // 
            this.lblDcrICycleFrom2.AutoSize = true;
            this.lblDcrICycleFrom2.Location = new System.Drawing.Point(12, 29);
            this.lblDcrICycleFrom2.Name = "lblDcrICycleFrom2";
            this.lblDcrICycleFrom2.Size = new System.Drawing.Size(17, 12);
            this.lblDcrICycleFrom2.TabIndex = 20;
            this.lblDcrICycleFrom2.Text = "第";
            this.lblDcrICycleFrom2.Visible = false;
            // 
            // lblI2Time
            // 
            this.lblI2Time.AutoSize = true;
            this.lblI2Time.Location = new System.Drawing.Point(359, 32);
            this.lblI2Time.Name = "lblI2Time";
            this.lblI2Time.Size = new System.Drawing.Size(41, 12);
            this.lblI2Time.TabIndex = 10;
            this.lblI2Time.Text = "ms记录";
            // 
            // txtI2Time
            // 
            this.txtI2Time.Location = new System.Drawing.Point(307, 27);
            this.txtI2Time.Name = "txtI2Time";
            this.txtI2Time.ReadOnly = true;
            this.txtI2Time.Size = new System.Drawing.Size(47, 21);
            this.txtI2Time.TabIndex = 9;
            this.txtI2Time.TextInputType = CommonCtrl.LimitTextBox.InputType.UInteger;
            // 
            // radioI2Time
            // 
            this.radioI2Time.AutoSize = true;
            this.radioI2Time.Location = new System.Drawing.Point(266, 31);
            this.radioI2Time.Name = "radioI2Time";
            this.radioI2Time.Size = new System.Drawing.Size(35, 16);
            this.radioI2Time.TabIndex = 8;
            this.radioI2Time.TabStop = true;
            this.radioI2Time.Text = "第";
            this.radioI2Time.UseVisualStyleBackColor = true;
            this.radioI2Time.CheckedChanged += new System.EventHandler(this.radioI2Time_CheckedChanged);
            // 
            // lblI2Seq
            // 
            this.lblI2Seq.AutoSize = true;
            this.lblI2Seq.Location = new System.Drawing.Point(216, 32);
            this.lblI2Seq.Name = "lblI2Seq";
            this.lblI2Seq.Size = new System.Drawing.Size(41, 12);
            this.lblI2Seq.TabIndex = 7;
            this.lblI2Seq.Text = "条记录";
            // 
            // txtI2Seq
            // 
            this.txtI2Seq.Location = new System.Drawing.Point(164, 27);
            this.txtI2Seq.Name = "txtI2Seq";
            this.txtI2Seq.ReadOnly = true;
            this.txtI2Seq.Size = new System.Drawing.Size(47, 21);
            this.txtI2Seq.TabIndex = 6;
            this.txtI2Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.UInteger;
            // 
            // radioI2Seq
            // 
            this.radioI2Seq.AutoSize = true;
            this.radioI2Seq.Location = new System.Drawing.Point(123, 31);
            this.radioI2Seq.Name = "radioI2Seq";
            this.radioI2Seq.Size = new System.Drawing.Size(35, 16);
            this.radioI2Seq.TabIndex = 5;
            this.radioI2Seq.TabStop = true;
            this.radioI2Seq.Text = "第";
            this.radioI2Seq.UseVisualStyleBackColor = true;
            this.radioI2Seq.CheckedChanged += new System.EventHandler(this.radioI2Seq_CheckedChanged);
            // 
            // radioILastRecord2
            // 
            this.radioILastRecord2.AutoSize = true;
            this.radioILastRecord2.Location = new System.Drawing.Point(266, 5);
            this.radioILastRecord2.Name = "radioILastRecord2";
            this.radioILastRecord2.Size = new System.Drawing.Size(95, 16);
            this.radioILastRecord2.TabIndex = 4;
            this.radioILastRecord2.TabStop = true;
            this.radioILastRecord2.Text = "最后一条记录";
            this.radioILastRecord2.UseVisualStyleBackColor = true;
            // 
            // radioIFirstRecord2
            // 
            this.radioIFirstRecord2.AutoSize = true;
            this.radioIFirstRecord2.Location = new System.Drawing.Point(123, 5);
            this.radioIFirstRecord2.Name = "radioIFirstRecord2";
            this.radioIFirstRecord2.Size = new System.Drawing.Size(83, 16);
            this.radioIFirstRecord2.TabIndex = 3;
            this.radioIFirstRecord2.TabStop = true;
            this.radioIFirstRecord2.Text = "第一条记录";
            this.radioIFirstRecord2.UseVisualStyleBackColor = true;
            // 
            // lblDcrIStep2
            // 
            this.lblDcrIStep2.AutoSize = true;
            this.lblDcrIStep2.Location = new System.Drawing.Point(85, 7);
            this.lblDcrIStep2.Name = "lblDcrIStep2";
            this.lblDcrIStep2.Size = new System.Drawing.Size(29, 12);
            this.lblDcrIStep2.TabIndex = 2;
            this.lblDcrIStep2.Text = "工步";
            // 
            // TextBoxCurrent2
            // 
            this.TextBoxCurrent2.Location = new System.Drawing.Point(35, 2);
            this.TextBoxCurrent2.Name = "TextBoxCurrent2";
            this.TextBoxCurrent2.Size = new System.Drawing.Size(47, 21);
            this.TextBoxCurrent2.TabIndex = 1;
            this.TextBoxCurrent2.TextInputType = CommonCtrl.LimitTextBox.InputType.UInteger;
            // 
            // lblDcrIStepFrom2
            // 
            this.lblDcrIStepFrom2.AutoSize = true;
            this.lblDcrIStepFrom2.Location = new System.Drawing.Point(12, 7);
            this.lblDcrIStepFrom2.Name = "lblDcrIStepFrom2";
            this.lblDcrIStepFrom2.Size = new System.Drawing.Size(17, 12);
            this.lblDcrIStepFrom2.TabIndex = 0;
            this.lblDcrIStepFrom2.Text = "第";
            // 
            // groupDcrI
            // 
            this.groupDcrI.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupDcrI.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupDcrI.Controls.Add(this.lblDcrICycle);
            this.groupDcrI.Controls.Add(this.TextBoxCycle1);
            this.groupDcrI.Controls.Add(this.lblDcrICycleFrom);
            this.groupDcrI.Controls.Add(this.lblI1Time);
            this.groupDcrI.Controls.Add(this.txtI1Time);
            this.groupDcrI.Controls.Add(this.radioI1Time);
            this.groupDcrI.Controls.Add(this.lblI1Seq);
            this.groupDcrI.Controls.Add(this.txtI1Seq);
            this.groupDcrI.Controls.Add(this.radioI1Seq);
            this.groupDcrI.Controls.Add(this.radioILastRecord);
            this.groupDcrI.Controls.Add(this.radioIFirstRecord);
            this.groupDcrI.Controls.Add(this.lblDcrIStep);
            this.groupDcrI.Controls.Add(this.TextBoxCurrent);
            this.groupDcrI.Controls.Add(this.lblDcrIStepFrom);
            this.groupDcrI.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupDcrI.DrawTitleBox = false;
            this.groupDcrI.Location = new System.Drawing.Point(2, 81);
            this.groupDcrI.Name = "groupDcrI";
            this.groupDcrI.Size = new System.Drawing.Size(417, 78);
            this.groupDcrI.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupDcrI.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupDcrI.Style.BackColorGradientAngle = 90;
            this.groupDcrI.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrI.Style.BorderBottomWidth = 1;
            this.groupDcrI.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupDcrI.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrI.Style.BorderLeftWidth = 1;
            this.groupDcrI.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrI.Style.BorderRightWidth = 1;
            this.groupDcrI.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrI.Style.BorderTopWidth = 1;
            this.groupDcrI.Style.CornerDiameter = 4;
            this.groupDcrI.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupDcrI.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupDcrI.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupDcrI.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupDcrI.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupDcrI.TabIndex = 37;
            this.groupDcrI.Text = "电流I1取值";
            // 
            // lblDcrICycle
            // 
            this.lblDcrICycle.AutoSize = true;
            this.lblDcrICycle.Location = new System.Drawing.Point(85, 31);
            this.lblDcrICycle.Name = "lblDcrICycle";
            this.lblDcrICycle.Size = new System.Drawing.Size(29, 12);
            this.lblDcrICycle.TabIndex = 19;
            this.lblDcrICycle.Text = "循环";
            this.lblDcrICycle.Visible = false;
            // 
            // TextBoxCycle1
            // 
            this.TextBoxCycle1.Location = new System.Drawing.Point(35, 28);
            this.TextBoxCycle1.Name = "TextBoxCycle1";
            this.TextBoxCycle1.Size = new System.Drawing.Size(47, 21);
            this.TextBoxCycle1.TabIndex = 18;
            this.TextBoxCycle1.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.TextBoxCycle1.Visible = false;
            // 
            // lblDcrICycleFrom
            // 
            this.lblDcrICycleFrom.AutoSize = true;
            this.lblDcrICycleFrom.Location = new System.Drawing.Point(12, 31);
            this.lblDcrICycleFrom.Name = "lblDcrICycleFrom";
            this.lblDcrICycleFrom.Size = new System.Drawing.Size(17, 12);
            this.lblDcrICycleFrom.TabIndex = 17;
            this.lblDcrICycleFrom.Text = "第";
            this.lblDcrICycleFrom.Visible = false;
            // 
            // lblI1Time
            // 
            this.lblI1Time.AutoSize = true;
            this.lblI1Time.Location = new System.Drawing.Point(359, 33);
            this.lblI1Time.Name = "lblI1Time";
            this.lblI1Time.Size = new System.Drawing.Size(41, 12);
            this.lblI1Time.TabIndex = 16;
            this.lblI1Time.Text = "ms记录";
            // 
            // txtI1Time
            // 
            this.txtI1Time.Location = new System.Drawing.Point(307, 28);
            this.txtI1Time.Name = "txtI1Time";
            this.txtI1Time.ReadOnly = true;
            this.txtI1Time.Size = new System.Drawing.Size(47, 21);
            this.txtI1Time.TabIndex = 15;
            this.txtI1Time.TextInputType = CommonCtrl.LimitTextBox.InputType.UInteger;
            // 
            // radioI1Time
            // 
            this.radioI1Time.AutoSize = true;
            this.radioI1Time.Location = new System.Drawing.Point(266, 32);
            this.radioI1Time.Name = "radioI1Time";
            this.radioI1Time.Size = new System.Drawing.Size(35, 16);
            this.radioI1Time.TabIndex = 14;
            this.radioI1Time.TabStop = true;
            this.radioI1Time.Text = "第";
            this.radioI1Time.UseVisualStyleBackColor = true;
            this.radioI1Time.CheckedChanged += new System.EventHandler(this.radioI1Time_CheckedChanged);
            // 
            // lblI1Seq
            // 
            this.lblI1Seq.AutoSize = true;
            this.lblI1Seq.Location = new System.Drawing.Point(216, 33);
            this.lblI1Seq.Name = "lblI1Seq";
            this.lblI1Seq.Size = new System.Drawing.Size(41, 12);
            this.lblI1Seq.TabIndex = 13;
            this.lblI1Seq.Text = "条记录";
            // 
            // txtI1Seq
            // 
            this.txtI1Seq.Location = new System.Drawing.Point(164, 28);
            this.txtI1Seq.Name = "txtI1Seq";
            this.txtI1Seq.ReadOnly = true;
            this.txtI1Seq.Size = new System.Drawing.Size(47, 21);
            this.txtI1Seq.TabIndex = 12;
            this.txtI1Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.UInteger;
            // 
            // radioI1Seq
            // 
            this.radioI1Seq.AutoSize = true;
            this.radioI1Seq.Location = new System.Drawing.Point(123, 32);
            this.radioI1Seq.Name = "radioI1Seq";
            this.radioI1Seq.Size = new System.Drawing.Size(35, 16);
            this.radioI1Seq.TabIndex = 11;
            this.radioI1Seq.TabStop = true;
            this.radioI1Seq.Text = "第";
            this.radioI1Seq.UseVisualStyleBackColor = true;
            this.radioI1Seq.CheckedChanged += new System.EventHandler(this.radioI1Seq_CheckedChanged);
            // 
            // radioILastRecord
            // 
            this.radioILastRecord.AutoSize = true;
            this.radioILastRecord.Location = new System.Drawing.Point(266, 7);
            this.radioILastRecord.Name = "radioILastRecord";
            this.radioILastRecord.Size = new System.Drawing.Size(95, 16);
            this.radioILastRecord.TabIndex = 4;
            this.radioILastRecord.TabStop = true;
            this.radioILastRecord.Text = "最后一条记录";
            this.radioILastRecord.UseVisualStyleBackColor = true;
            // 
            // radioIFirstRecord
            // 
            this.radioIFirstRecord.AutoSize = true;
            this.radioIFirstRecord.Location = new System.Drawing.Point(123, 7);
            this.radioIFirstRecord.Name = "radioIFirstRecord";
            this.radioIFirstRecord.Size = new System.Drawing.Size(83, 16);
            this.radioIFirstRecord.TabIndex = 3;
            this.radioIFirstRecord.TabStop = true;
            this.radioIFirstRecord.Text = "第一条记录";
            this.radioIFirstRecord.UseVisualStyleBackColor = true;
            // 
            // lblDcrIStep
            // 
            this.lblDcrIStep.AutoSize = true;
            this.lblDcrIStep.Location = new System.Drawing.Point(85, 9);
            this.lblDcrIStep.Name = "lblDcrIStep";
            this.lblDcrIStep.Size = new System.Drawing.Size(29, 12);
            this.lblDcrIStep.TabIndex = 2;
            this.lblDcrIStep.Text = "工步";
            // 
            // TextBoxCurrent
            // 
            this.TextBoxCurrent.Location = new System.Drawing.Point(35, 4);
            this.TextBoxCurrent.Name = "TextBoxCurrent";
            this.TextBoxCurrent.Size = new System.Drawing.Size(47, 21);
            this.TextBoxCurrent.TabIndex = 1;
            this.TextBoxCurrent.TextInputType = CommonCtrl.LimitTextBox.InputType.UInteger;
            // 
            // lblDcrIStepFrom
            // 
            this.lblDcrIStepFrom.AutoSize = true;
            this.lblDcrIStepFrom.Location = new System.Drawing.Point(12, 9);
            this.lblDcrIStepFrom.Name = "lblDcrIStepFrom";
            this.lblDcrIStepFrom.Size = new System.Drawing.Size(17, 12);
            this.lblDcrIStepFrom.TabIndex = 0;
            this.lblDcrIStepFrom.Text = "第";
            // 
            // groupDcrV2
            // 
            this.groupDcrV2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupDcrV2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupDcrV2.Controls.Add(this.lblDcrV2Cycle);
            this.groupDcrV2.Controls.Add(this.TextBoxCycleV2);
            this.groupDcrV2.Controls.Add(this.lblDcrV2CycleFrom);
            this.groupDcrV2.Controls.Add(this.lblV2Time);
            this.groupDcrV2.Controls.Add(this.txtV2Time);
            this.groupDcrV2.Controls.Add(this.radioV2Time);
            this.groupDcrV2.Controls.Add(this.lblV2Seq);
            this.groupDcrV2.Controls.Add(this.txtV2Seq);
            this.groupDcrV2.Controls.Add(this.radioV2Seq);
            this.groupDcrV2.Controls.Add(this.radioV2LastRecord);
            this.groupDcrV2.Controls.Add(this.radioV2FirstRecord);
            this.groupDcrV2.Controls.Add(this.lblDcrV2Step);
            this.groupDcrV2.Controls.Add(this.TextBoxStepV2);
            this.groupDcrV2.Controls.Add(this.lblDcrV2StepFrom);
            this.groupDcrV2.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupDcrV2.DrawTitleBox = false;
            this.groupDcrV2.Location = new System.Drawing.Point(2, 165);
            this.groupDcrV2.Name = "groupDcrV2";
            this.groupDcrV2.Size = new System.Drawing.Size(417, 78);
            this.groupDcrV2.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupDcrV2.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupDcrV2.Style.BackColorGradientAngle = 90;
            this.groupDcrV2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrV2.Style.BorderBottomWidth = 1;
            this.groupDcrV2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupDcrV2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrV2.Style.BorderLeftWidth = 1;
            this.groupDcrV2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrV2.Style.BorderRightWidth = 1;
            this.groupDcrV2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrV2.Style.BorderTopWidth = 1;
            this.groupDcrV2.Style.CornerDiameter = 4;
            this.groupDcrV2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupDcrV2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupDcrV2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupDcrV2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupDcrV2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupDcrV2.TabIndex = 36;
            this.groupDcrV2.Text = "电压V2取值";
            // 
            // lblDcrV2Cycle
            // 
            this.lblDcrV2Cycle.AutoSize = true;
            this.lblDcrV2Cycle.Location = new System.Drawing.Point(85, 32);
            this.lblDcrV2Cycle.Name = "lblDcrV2Cycle";
            this.lblDcrV2Cycle.Size = new System.Drawing.Size(29, 12);
            this.lblDcrV2Cycle.TabIndex = 19;
            this.lblDcrV2Cycle.Text = "循环";
            this.lblDcrV2Cycle.Visible = false;
            // 
            // TextBoxCycleV2
            // 
            this.TextBoxCycleV2.Location = new System.Drawing.Point(35, 29);
            this.TextBoxCycleV2.Name = "TextBoxCycleV2";
            this.TextBoxCycleV2.Size = new System.Drawing.Size(47, 21);
            this.TextBoxCycleV2.TabIndex = 18;
            this.TextBoxCycleV2.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.TextBoxCycleV2.Visible = false;
            // 
            // lblDcrV2CycleFrom
            // 
            this.lblDcrV2CycleFrom.AutoSize = true;
            this.lblDcrV2CycleFrom.Location = new System.Drawing.Point(12, 32);
            this.lblDcrV2CycleFrom.Name = "lblDcrV2CycleFrom";
            this.lblDcrV2CycleFrom.Size = new System.Drawing.Size(17, 12);
            this.lblDcrV2CycleFrom.TabIndex = 17;
            this.lblDcrV2CycleFrom.Text = "第";
            this.lblDcrV2CycleFrom.Visible = false;
            // 
            // lblV2Time
            // 
            this.lblV2Time.AutoSize = true;
            this.lblV2Time.Location = new System.Drawing.Point(359, 33);
            this.lblV2Time.Name = "lblV2Time";
            this.lblV2Time.Size = new System.Drawing.Size(41, 12);
            this.lblV2Time.TabIndex = 16;
            this.lblV2Time.Text = "ms记录";
            // 
            // txtV2Time
            // 
            this.txtV2Time.Location = new System.Drawing.Point(307, 28);
            this.txtV2Time.Name = "txtV2Time";
            this.txtV2Time.ReadOnly = true;
            this.txtV2Time.Size = new System.Drawing.Size(47, 21);
            this.txtV2Time.TabIndex = 15;
            this.txtV2Time.TextInputType = CommonCtrl.LimitTextBox.InputType.UInteger;
            // 
            // radioV2Time
            // 
            this.radioV2Time.AutoSize = true;
            this.radioV2Time.Location = new System.Drawing.Point(266, 32);
            this.radioV2Time.Name = "radioV2Time";
            this.radioV2Time.Size = new System.Drawing.Size(35, 16);
            this.radioV2Time.TabIndex = 14;
            this.radioV2Time.TabStop = true;
            this.radioV2Time.Text = "第";
            this.radioV2Time.UseVisualStyleBackColor = true;
            this.radioV2Time.CheckedChanged += new System.EventHandler(this.radioV2Time_CheckedChanged);
            // 
            // lblV2Seq
            // 
            this.lblV2Seq.AutoSize = true;
            this.lblV2Seq.Location = new System.Drawing.Point(216, 33);
            this.lblV2Seq.Name = "lblV2Seq";
            this.lblV2Seq.Size = new System.Drawing.Size(41, 12);
            this.lblV2Seq.TabIndex = 13;
            this.lblV2Seq.Text = "条记录";
            // 
            // txtV2Seq
            // 
            this.txtV2Seq.Location = new System.Drawing.Point(164, 28);
            this.txtV2Seq.Name = "txtV2Seq";
            this.txtV2Seq.ReadOnly = true;
            this.txtV2Seq.Size = new System.Drawing.Size(47, 21);
            this.txtV2Seq.TabIndex = 12;
            this.txtV2Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.UInteger;
            // 
            // radioV2Seq
            // 
            this.radioV2Seq.AutoSize = true;
            this.radioV2Seq.Location = new System.Drawing.Point(123, 32);
            this.radioV2Seq.Name = "radioV2Seq";
            this.radioV2Seq.Size = new System.Drawing.Size(35, 16);
            this.radioV2Seq.TabIndex = 11;
            this.radioV2Seq.TabStop = true;
            this.radioV2Seq.Text = "第";
            this.radioV2Seq.UseVisualStyleBackColor = true;
            this.radioV2Seq.CheckedChanged += new System.EventHandler(this.radioV2Seq_CheckedChanged);
            // 
            // radioV2LastRecord
            // 
            this.radioV2LastRecord.AutoSize = true;
            this.radioV2LastRecord.Location = new System.Drawing.Point(266, 8);
            this.radioV2LastRecord.Name = "radioV2LastRecord";
            this.radioV2LastRecord.Size = new System.Drawing.Size(95, 16);
            this.radioV2LastRecord.TabIndex = 4;
            this.radioV2LastRecord.TabStop = true;
            this.radioV2LastRecord.Text = "最后一条记录";
            this.radioV2LastRecord.UseVisualStyleBackColor = true;
            // 
            // radioV2FirstRecord
            // 
            this.radioV2FirstRecord.AutoSize = true;
            this.radioV2FirstRecord.Location = new System.Drawing.Point(123, 9);
            this.radioV2FirstRecord.Name = "radioV2FirstRecord";
            this.radioV2FirstRecord.Size = new System.Drawing.Size(83, 16);
            this.radioV2FirstRecord.TabIndex = 3;
            this.radioV2FirstRecord.TabStop = true;
            this.radioV2FirstRecord.Text = "第一条记录";
            this.radioV2FirstRecord.UseVisualStyleBackColor = true;
            // 
            // lblDcrV2Step
            // 
            this.lblDcrV2Step.AutoSize = true;
            this.lblDcrV2Step.Location = new System.Drawing.Point(85, 10);
            this.lblDcrV2Step.Name = "lblDcrV2Step";
            this.lblDcrV2Step.Size = new System.Drawing.Size(29, 12);
            this.lblDcrV2Step.TabIndex = 2;
            this.lblDcrV2Step.Text = "工步";
            // 
            // TextBoxStepV2
            // 
            this.TextBoxStepV2.Location = new System.Drawing.Point(35, 5);
            this.TextBoxStepV2.Name = "TextBoxStepV2";
            this.TextBoxStepV2.Size = new System.Drawing.Size(47, 21);
            this.TextBoxStepV2.TabIndex = 1;
            this.TextBoxStepV2.TextInputType = CommonCtrl.LimitTextBox.InputType.UInteger;
            // 
            // lblDcrV2StepFrom
            // 
            this.lblDcrV2StepFrom.AutoSize = true;
            this.lblDcrV2StepFrom.Location = new System.Drawing.Point(12, 9);
            this.lblDcrV2StepFrom.Name = "lblDcrV2StepFrom";
            this.lblDcrV2StepFrom.Size = new System.Drawing.Size(17, 12);
            this.lblDcrV2StepFrom.TabIndex = 0;
            this.lblDcrV2StepFrom.Text = "第";
            // 
            // groupDcrV1
            // 
            this.groupDcrV1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupDcrV1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupDcrV1.Controls.Add(this.lblDcrV1Cycle);
            this.groupDcrV1.Controls.Add(this.TextBoxCycleV1);
            this.groupDcrV1.Controls.Add(this.lblDcrV1CycleFrom);
            this.groupDcrV1.Controls.Add(this.lblV1Time);
            this.groupDcrV1.Controls.Add(this.txtV1Time);
            this.groupDcrV1.Controls.Add(this.radioV1Time);
            this.groupDcrV1.Controls.Add(this.lblV1Seq);
            this.groupDcrV1.Controls.Add(this.txtV1Seq);
            this.groupDcrV1.Controls.Add(this.radioV1Seq);
            this.groupDcrV1.Controls.Add(this.radioV1LastRecord);
            this.groupDcrV1.Controls.Add(this.radioV1FirstRecord);
            this.groupDcrV1.Controls.Add(this.lblDcrV1Step);
            this.groupDcrV1.Controls.Add(this.TextBoxStepV1);
            this.groupDcrV1.Controls.Add(this.lblDcrV1StepFrom);
            this.groupDcrV1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupDcrV1.DrawTitleBox = false;
            this.groupDcrV1.Location = new System.Drawing.Point(3, -2);
            this.groupDcrV1.Name = "groupDcrV1";
            this.groupDcrV1.Size = new System.Drawing.Size(417, 78);
            this.groupDcrV1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupDcrV1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupDcrV1.Style.BackColorGradientAngle = 90;
            this.groupDcrV1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrV1.Style.BorderBottomWidth = 1;
            this.groupDcrV1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupDcrV1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrV1.Style.BorderLeftWidth = 1;
            this.groupDcrV1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrV1.Style.BorderRightWidth = 1;
            this.groupDcrV1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupDcrV1.Style.BorderTopWidth = 1;
            this.groupDcrV1.Style.CornerDiameter = 4;
            this.groupDcrV1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupDcrV1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupDcrV1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupDcrV1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupDcrV1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupDcrV1.TabIndex = 35;
            this.groupDcrV1.Text = "电压V1取值";
            // 
            // lblDcrV1Cycle
            // 
            this.lblDcrV1Cycle.AutoSize = true;
            this.lblDcrV1Cycle.Location = new System.Drawing.Point(85, 32);
            this.lblDcrV1Cycle.Name = "lblDcrV1Cycle";
            this.lblDcrV1Cycle.Size = new System.Drawing.Size(29, 12);
            this.lblDcrV1Cycle.TabIndex = 19;
            this.lblDcrV1Cycle.Text = "循环";
            this.lblDcrV1Cycle.Visible = false;
            // 
            // TextBoxCycleV1
            // 
            this.TextBoxCycleV1.Location = new System.Drawing.Point(35, 29);
            this.TextBoxCycleV1.Name = "TextBoxCycleV1";
            this.TextBoxCycleV1.Size = new System.Drawing.Size(47, 21);
            this.TextBoxCycleV1.TabIndex = 18;
            this.TextBoxCycleV1.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.TextBoxCycleV1.Visible = false;
            // 
            // lblDcrV1CycleFrom
            // 
            this.lblDcrV1CycleFrom.AutoSize = true;
            this.lblDcrV1CycleFrom.Location = new System.Drawing.Point(12, 32);
            this.lblDcrV1CycleFrom.Name = "lblDcrV1CycleFrom";
            this.lblDcrV1CycleFrom.Size = new System.Drawing.Size(17, 12);
            this.lblDcrV1CycleFrom.TabIndex = 17;
            this.lblDcrV1CycleFrom.Text = "第";
            this.lblDcrV1CycleFrom.Visible = false;
            // 
            // lblV1Time
            // 
            this.lblV1Time.AutoSize = true;
            this.lblV1Time.Location = new System.Drawing.Point(359, 32);
            this.lblV1Time.Name = "lblV1Time";
            this.lblV1Time.Size = new System.Drawing.Size(41, 12);
            this.lblV1Time.TabIndex = 16;
            this.lblV1Time.Text = "ms记录";
            // 
            // txtV1Time
            // 
            this.txtV1Time.Location = new System.Drawing.Point(307, 27);
            this.txtV1Time.Name = "txtV1Time";
            this.txtV1Time.ReadOnly = true;
            this.txtV1Time.Size = new System.Drawing.Size(47, 21);
            this.txtV1Time.TabIndex = 15;
            this.txtV1Time.TextInputType = CommonCtrl.LimitTextBox.InputType.UInteger;
            // 
            // radioV1Time
            // 
            this.radioV1Time.AutoSize = true;
            this.radioV1Time.Location = new System.Drawing.Point(266, 31);
            this.radioV1Time.Name = "radioV1Time";
            this.radioV1Time.Size = new System.Drawing.Size(35, 16);
            this.radioV1Time.TabIndex = 14;
            this.radioV1Time.TabStop = true;
            this.radioV1Time.Text = "第";
            this.radioV1Time.UseVisualStyleBackColor = true;
            this.radioV1Time.CheckedChanged += new System.EventHandler(this.radioV1Time_CheckedChanged);
            // 
            // lblV1Seq
            // 
            this.lblV1Seq.AutoSize = true;
            this.lblV1Seq.Location = new System.Drawing.Point(216, 32);
            this.lblV1Seq.Name = "lblV1Seq";
            this.lblV1Seq.Size = new System.Drawing.Size(41, 12);
            this.lblV1Seq.TabIndex = 13;
            this.lblV1Seq.Text = "条记录";
            // 
            // txtV1Seq
            // 
            this.txtV1Seq.Location = new System.Drawing.Point(164, 27);
            this.txtV1Seq.Name = "txtV1Seq";
            this.txtV1Seq.ReadOnly = true;
            this.txtV1Seq.Size = new System.Drawing.Size(47, 21);
            this.txtV1Seq.TabIndex = 12;
            this.txtV1Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.UInteger;
            // 
            // radioV1Seq
            // 
            this.radioV1Seq.AutoSize = true;
            this.radioV1Seq.Location = new System.Drawing.Point(123, 31);
            this.radioV1Seq.Name = "radioV1Seq";
            this.radioV1Seq.Size = new System.Drawing.Size(35, 16);
            this.radioV1Seq.TabIndex = 11;
            this.radioV1Seq.TabStop = true;
            this.radioV1Seq.Text = "第";
            this.radioV1Seq.UseVisualStyleBackColor = true;
            this.radioV1Seq.CheckedChanged += new System.EventHandler(this.radioV1Seq_CheckedChanged);
            // 
            // radioV1LastRecord
            // 
            this.radioV1LastRecord.AutoSize = true;
            this.radioV1LastRecord.Location = new System.Drawing.Point(266, 7);
            this.radioV1LastRecord.Name = "radioV1LastRecord";
            this.radioV1LastRecord.Size = new System.Drawing.Size(95, 16);
            this.radioV1LastRecord.TabIndex = 4;
            this.radioV1LastRecord.TabStop = true;
            this.radioV1LastRecord.Text = "最后一条记录";
            this.radioV1LastRecord.UseVisualStyleBackColor = true;
            // 
            // radioV1FirstRecord
            // 
            this.radioV1FirstRecord.AutoSize = true;
            this.radioV1FirstRecord.Location = new System.Drawing.Point(123, 7);
            this.radioV1FirstRecord.Name = "radioV1FirstRecord";
            this.radioV1FirstRecord.Size = new System.Drawing.Size(83, 16);
            this.radioV1FirstRecord.TabIndex = 3;
            this.radioV1FirstRecord.TabStop = true;
            this.radioV1FirstRecord.Text = "第一条记录";
            this.radioV1FirstRecord.UseVisualStyleBackColor = true;
            // 
            // lblDcrV1Step
            // 
            this.lblDcrV1Step.AutoSize = true;
            this.lblDcrV1Step.Location = new System.Drawing.Point(85, 8);
            this.lblDcrV1Step.Name = "lblDcrV1Step";
            this.lblDcrV1Step.Size = new System.Drawing.Size(29, 12);
            this.lblDcrV1Step.TabIndex = 2;
            this.lblDcrV1Step.Text = "工步";
            // 
            // TextBoxStepV1
            // 
            this.TextBoxStepV1.Location = new System.Drawing.Point(35, 5);
            this.TextBoxStepV1.Name = "TextBoxStepV1";
            this.TextBoxStepV1.Size = new System.Drawing.Size(47, 21);
            this.TextBoxStepV1.TabIndex = 1;
            this.TextBoxStepV1.TextInputType = CommonCtrl.LimitTextBox.InputType.UInteger;
            // 
            // lblDcrV1StepFrom
            // 
            this.lblDcrV1StepFrom.AutoSize = true;
            this.lblDcrV1StepFrom.Location = new System.Drawing.Point(12, 9);
            this.lblDcrV1StepFrom.Name = "lblDcrV1StepFrom";
            this.lblDcrV1StepFrom.Size = new System.Drawing.Size(17, 12);
            this.lblDcrV1StepFrom.TabIndex = 0;
            this.lblDcrV1StepFrom.Text = "第";
            // 
            // groupPanelImageDisplay
            // 
            this.groupPanelImageDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelImageDisplay.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelImageDisplay.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelImageDisplay.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelImageDisplay.DrawTitleBox = false;
            this.groupPanelImageDisplay.Location = new System.Drawing.Point(750, 207);
            this.groupPanelImageDisplay.Name = "groupPanelImageDisplay";
            this.groupPanelImageDisplay.Size = new System.Drawing.Size(494, 163);
            this.groupPanelImageDisplay.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelImageDisplay.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelImageDisplay.Style.BackColorGradientAngle = 90;
            this.groupPanelImageDisplay.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelImageDisplay.Style.BorderBottomWidth = 1;
            this.groupPanelImageDisplay.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelImageDisplay.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelImageDisplay.Style.BorderLeftWidth = 1;
            this.groupPanelImageDisplay.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelImageDisplay.Style.BorderRightWidth = 1;
            this.groupPanelImageDisplay.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelImageDisplay.Style.BorderTopWidth = 1;
            this.groupPanelImageDisplay.Style.CornerDiameter = 4;
            this.groupPanelImageDisplay.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelImageDisplay.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelImageDisplay.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelImageDisplay.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelImageDisplay.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelImageDisplay.TabIndex = 48;
            this.groupPanelImageDisplay.Text = "图形显示";
            // 
            // groupPanelparameterSet
            // 
            this.groupPanelparameterSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupPanelparameterSet.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelparameterSet.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelparameterSet.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelparameterSet.Controls.Add(this.label5);
            this.groupPanelparameterSet.Controls.Add(this.limitTextBoxTempCompensat);
            this.groupPanelparameterSet.Controls.Add(this.label6);
            this.groupPanelparameterSet.Controls.Add(this.label4);
            this.groupPanelparameterSet.Controls.Add(this.limitTextBoxTemp);
            this.groupPanelparameterSet.Controls.Add(this.label3);
            this.groupPanelparameterSet.Controls.Add(this.limitTextBoxBarCode);
            this.groupPanelparameterSet.Controls.Add(this.limitTextBoxLower);
            this.groupPanelparameterSet.Controls.Add(this.limitTextBoxCap);
            this.groupPanelparameterSet.Controls.Add(this.label2);
            this.groupPanelparameterSet.Controls.Add(this.label1);
            this.groupPanelparameterSet.Controls.Add(this.labelDCRLowerLimit);
            this.groupPanelparameterSet.Controls.Add(this.labelDCRCap);
            this.groupPanelparameterSet.Controls.Add(this.labelTestingProcess);
            this.groupPanelparameterSet.Controls.Add(this.labelBarCode);
            this.groupPanelparameterSet.Controls.Add(this.btnTestingProcess);
            this.groupPanelparameterSet.Controls.Add(this.textBoxTestingProcess);
            this.groupPanelparameterSet.DisabledBackColor = System.Drawing.SystemColors.Control;
            this.groupPanelparameterSet.DrawTitleBox = false;
            this.groupPanelparameterSet.Location = new System.Drawing.Point(17, 206);
            this.groupPanelparameterSet.Name = "groupPanelparameterSet";
            this.groupPanelparameterSet.Size = new System.Drawing.Size(298, 160);
            this.groupPanelparameterSet.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelparameterSet.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelparameterSet.Style.BackColorGradientAngle = 90;
            this.groupPanelparameterSet.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelparameterSet.Style.BorderBottomWidth = 1;
            this.groupPanelparameterSet.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelparameterSet.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelparameterSet.Style.BorderLeftWidth = 1;
            this.groupPanelparameterSet.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelparameterSet.Style.BorderRightWidth = 1;
            this.groupPanelparameterSet.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelparameterSet.Style.BorderTopWidth = 1;
            this.groupPanelparameterSet.Style.CornerDiameter = 4;
            this.groupPanelparameterSet.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelparameterSet.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelparameterSet.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelparameterSet.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelparameterSet.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelparameterSet.TabIndex = 49;
            this.groupPanelparameterSet.Text = "参数设置";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(247, 224);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 12);
            this.label5.TabIndex = 133;
            this.label5.Text = "mΩ";
            // 
            // limitTextBoxTempCompensat
            // 
            this.limitTextBoxTempCompensat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.limitTextBoxTempCompensat.Location = new System.Drawing.Point(139, 220);
            this.limitTextBoxTempCompensat.Name = "limitTextBoxTempCompensat";
            this.limitTextBoxTempCompensat.Size = new System.Drawing.Size(102, 21);
            this.limitTextBoxTempCompensat.TabIndex = 132;
            this.limitTextBoxTempCompensat.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 226);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 131;
            this.label6.Text = "温度补偿差值";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(250, 183);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 130;
            this.label4.Text = "℃";
            // 
            // limitTextBoxTemp
            // 
            this.limitTextBoxTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.limitTextBoxTemp.Location = new System.Drawing.Point(139, 180);
            this.limitTextBoxTemp.Name = "limitTextBoxTemp";
            this.limitTextBoxTemp.Size = new System.Drawing.Size(102, 21);
            this.limitTextBoxTemp.TabIndex = 129;
            this.limitTextBoxTemp.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 183);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 128;
            this.label3.Text = "标准温度值";
            // 
            // limitTextBoxBarCode
            // 
            this.limitTextBoxBarCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.limitTextBoxBarCode.Location = new System.Drawing.Point(139, 20);
            this.limitTextBoxBarCode.Name = "limitTextBoxBarCode";
            this.limitTextBoxBarCode.Size = new System.Drawing.Size(102, 21);
            this.limitTextBoxBarCode.TabIndex = 127;
            this.limitTextBoxBarCode.TextInputType = CommonCtrl.LimitTextBox.InputType.All;
            this.limitTextBoxBarCode.Click += new System.EventHandler(this.limitTextBoxBarCode_Click);
            this.limitTextBoxBarCode.TextChanged += new System.EventHandler(this.limitTextBoxBarCode_TextChanged);
            this.limitTextBoxBarCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.limitTextBoxBarCode_KeyUp);
            // 
            // limitTextBoxLower
            // 
            this.limitTextBoxLower.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.limitTextBoxLower.Location = new System.Drawing.Point(139, 140);
            this.limitTextBoxLower.Name = "limitTextBoxLower";
            this.limitTextBoxLower.Size = new System.Drawing.Size(102, 21);
            this.limitTextBoxLower.TabIndex = 126;
            this.limitTextBoxLower.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // limitTextBoxCap
            // 
            this.limitTextBoxCap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.limitTextBoxCap.Location = new System.Drawing.Point(139, 100);
            this.limitTextBoxCap.Name = "limitTextBoxCap";
            this.limitTextBoxCap.Size = new System.Drawing.Size(102, 21);
            this.limitTextBoxCap.TabIndex = 125;
            this.limitTextBoxCap.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(247, 143);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 12);
            this.label2.TabIndex = 32;
            this.label2.Text = "mΩ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(250, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 31;
            this.label1.Text = "mΩ";
            // 
            // labelDCRLowerLimit
            // 
            this.labelDCRLowerLimit.AutoSize = true;
            this.labelDCRLowerLimit.Location = new System.Drawing.Point(19, 148);
            this.labelDCRLowerLimit.Name = "labelDCRLowerLimit";
            this.labelDCRLowerLimit.Size = new System.Drawing.Size(53, 12);
            this.labelDCRLowerLimit.TabIndex = 30;
            this.labelDCRLowerLimit.Text = "DCIR下限";
            // 
            // labelDCRCap
            // 
            this.labelDCRCap.AutoSize = true;
            this.labelDCRCap.Location = new System.Drawing.Point(19, 109);
            this.labelDCRCap.Name = "labelDCRCap";
            this.labelDCRCap.Size = new System.Drawing.Size(53, 12);
            this.labelDCRCap.TabIndex = 29;
            this.labelDCRCap.Text = "DCIR上限";
            // 
            // labelTestingProcess
            // 
            this.labelTestingProcess.AutoSize = true;
            this.labelTestingProcess.Location = new System.Drawing.Point(19, 66);
            this.labelTestingProcess.Name = "labelTestingProcess";
            this.labelTestingProcess.Size = new System.Drawing.Size(53, 12);
            this.labelTestingProcess.TabIndex = 28;
            this.labelTestingProcess.Text = "测试流程";
            // 
            // labelBarCode
            // 
            this.labelBarCode.AutoSize = true;
            this.labelBarCode.Location = new System.Drawing.Point(19, 23);
            this.labelBarCode.Name = "labelBarCode";
            this.labelBarCode.Size = new System.Drawing.Size(53, 12);
            this.labelBarCode.TabIndex = 27;
            this.labelBarCode.Text = "电芯条码";
            // 
            // btnTestingProcess
            // 
            this.btnTestingProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTestingProcess.Location = new System.Drawing.Point(249, 58);
            this.btnTestingProcess.Name = "btnTestingProcess";
            this.btnTestingProcess.Size = new System.Drawing.Size(31, 23);
            this.btnTestingProcess.TabIndex = 22;
            this.btnTestingProcess.Text = "...";
            this.btnTestingProcess.UseVisualStyleBackColor = true;
            this.btnTestingProcess.Click += new System.EventHandler(this.btnTestingProcess_Click);
            // 
            // textBoxTestingProcess
            // 
            this.textBoxTestingProcess.Location = new System.Drawing.Point(139, 60);
            this.textBoxTestingProcess.Name = "textBoxTestingProcess";
            this.textBoxTestingProcess.Size = new System.Drawing.Size(102, 21);
            this.textBoxTestingProcess.TabIndex = 21;
            // 
            // dataGridViewDCIR
            // 
            this.dataGridViewDCIR.AllowUserToAddRows = false;
            this.dataGridViewDCIR.AllowUserToDeleteRows = false;
            this.dataGridViewDCIR.AllowUserToResizeRows = false;
            this.dataGridViewDCIR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDCIR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDCIR.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChannelNum,
            this.SerialNum,
            this.BarCode,
            this.InitVolt,
            this.EndVolt,
            this.ConstantCurrentValue,
            this.DCIRValue,
            this.D_DCIR,
            this.C_DCIR,
            this.AbsoluteTime,
            this.Temp,
            this.DCIRCap,
            this.DCIRLowerLimit,
            this.Result,
            this.NULL});
            this.dataGridViewDCIR.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewDCIR.IsMargeRowCountPlus = false;
            this.dataGridViewDCIR.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDCIR.MargeRowCount = 3;
            this.dataGridViewDCIR.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dataGridViewDCIR.MergeColumnNames")));
            this.dataGridViewDCIR.Name = "dataGridViewDCIR";
            this.dataGridViewDCIR.ReDrawHead = false;
            this.dataGridViewDCIR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dataGridViewDCIR.RowHeadersWidth = 20;
            this.dataGridViewDCIR.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewDCIR.RowTemplate.Height = 23;
            this.dataGridViewDCIR.Size = new System.Drawing.Size(1254, 200);
            this.dataGridViewDCIR.TabIndex = 40;
            this.dataGridViewDCIR.xjWriteHard = false;
            this.dataGridViewDCIR.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewDCIR_CellMouseClick);
            // 
            // ChannelNum
            // 
            this.ChannelNum.HeaderText = "通道号";
            this.ChannelNum.Name = "ChannelNum";
            this.ChannelNum.ReadOnly = true;
            // 
            // SerialNum
            // 
            this.SerialNum.HeaderText = "序号";
            this.SerialNum.Name = "SerialNum";
            this.SerialNum.ReadOnly = true;
            // 
            // BarCode
            // 
            this.BarCode.HeaderText = "电芯条码";
            this.BarCode.Name = "BarCode";
            this.BarCode.ReadOnly = true;
            // 
            // InitVolt
            // 
            this.InitVolt.HeaderText = "初始电压(V)";
            this.InitVolt.Name = "InitVolt";
            this.InitVolt.ReadOnly = true;
            // 
            // EndVolt
            // 
            this.EndVolt.HeaderText = "截止电压(V)";
            this.EndVolt.Name = "EndVolt";
            this.EndVolt.ReadOnly = true;
            // 
            // ConstantCurrentValue
            // 
            this.ConstantCurrentValue.HeaderText = "恒流值(A)";
            this.ConstantCurrentValue.Name = "ConstantCurrentValue";
            this.ConstantCurrentValue.ReadOnly = true;
            // 
            // DCIRValue
            // 
            this.DCIRValue.HeaderText = "DCIR(mΩ)";
            this.DCIRValue.Name = "DCIRValue";
            this.DCIRValue.ReadOnly = true;
            // 
            // D_DCIR
            // 
            this.D_DCIR.HeaderText = "DCIR补偿值";
            this.D_DCIR.Name = "D_DCIR";
            // 
            // C_DCIR
            // 
            this.C_DCIR.HeaderText = "DCIR拟合值";
            this.C_DCIR.Name = "C_DCIR";
            // 
            // AbsoluteTime
            // 
            this.AbsoluteTime.HeaderText = "绝对时间";
            this.AbsoluteTime.Name = "AbsoluteTime";
            this.AbsoluteTime.ReadOnly = true;
            // 
            // Temp
            // 
            this.Temp.HeaderText = "温度";
            this.Temp.Name = "Temp";
            this.Temp.ReadOnly = true;
            // 
            // DCIRCap
            // 
            this.DCIRCap.HeaderText = "DCIR上限";
            this.DCIRCap.Name = "DCIRCap";
            this.DCIRCap.ReadOnly = true;
            // 
            // DCIRLowerLimit
            // 
            this.DCIRLowerLimit.HeaderText = "DCIR下限";
            this.DCIRLowerLimit.Name = "DCIRLowerLimit";
            this.DCIRLowerLimit.ReadOnly = true;
            // 
            // Result
            // 
            this.Result.HeaderText = "OK/NG";
            this.Result.Name = "Result";
            this.Result.ReadOnly = true;
            // 
            // NULL
            // 
            this.NULL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NULL.HeaderText = " ";
            this.NULL.Name = "NULL";
            // 
            // WX_DCIR1CH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupDcrVSet);
            this.Controls.Add(this.groupPanelImageDisplay);
            this.Controls.Add(this.groupPanelparameterSet);
            this.Controls.Add(this.dataGridViewDCIR);
            this.Name = "WX_DCIR1CH";
            this.Size = new System.Drawing.Size(1259, 459);
            this.Load += new System.EventHandler(this.WX_DCIR1CH_Load);
            this.contextMenuStripWXDCR.ResumeLayout(false);
            this.groupDcrVSet.ResumeLayout(false);
            this.groupDcrI2.ResumeLayout(false);
            this.groupDcrI2.PerformLayout();
            this.groupDcrI.ResumeLayout(false);
            this.groupDcrI.PerformLayout();
            this.groupDcrV2.ResumeLayout(false);
            this.groupDcrV2.PerformLayout();
            this.groupDcrV1.ResumeLayout(false);
            this.groupDcrV1.PerformLayout();
            this.groupPanelparameterSet.ResumeLayout(false);
            this.groupPanelparameterSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDCIR)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
