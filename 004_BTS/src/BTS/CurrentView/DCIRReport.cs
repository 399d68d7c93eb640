/*
 * Lets the user choose how the two DCIR sample points (V1/I1 and V2/I2) are picked from each
 * channel's record file, edit a table of resistance grades and set the order of report columns. It
 * then writes one spreadsheet row per channel to an .xlsx file. Settings round-trip through a
 * DCIRReportConfig: LoadConfig copies them into the controls when the form loads, SaveConfig
 * copies them back just before export, and they are saved again whenever the form actually closes.
 * Export runs on a background thread. Rows are written from a sheet-write event while the workbook
 * is saved, and progress and completion are passed back to the UI thread with BeginInvoke and
 * Invoke. The row order of the export-mode grid decides the order of header cells, column widths
 * and data cells alike.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BTSDALib.Export;
using Common;
using Common.Ndc;
using Common.Resource;
using CommonCtrl;
using DevComponents.DotNetBar.Controls;
using Microsoft.WindowsAPICodePack.Dialogs;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Proto;
using DcrCndParam = Common.SysSet.DcrCndParam;

namespace BTS.CurrentView;

public partial class DCIRReport : Form
{
    /// <summary>
    /// Target type for the Invoke in OnFinishExport, so FinishExport runs on the UI thread after
    /// the worker thread ends.
    /// </summary>
    private delegate void DelegateFinishExport(object obj);

    /// <summary>
    /// Target type for the BeginInvoke in UpdateProgress(object). The boxed int passed there is
    /// unboxed into this parameter.
    /// </summary>
    private delegate void DelegateUpdateProgress(int nProgress);

    /// <summary>
    /// True only while LoadConfig fills the controls. It makes dataGridViewGrade_CellValidating
    /// skip its checks for values that come from the saved config.
    /// </summary>
    private bool _isLoading;

    /// <summary>
    /// Set on the UI thread just before the export thread starts, and cleared in that thread's
    /// finally block. FormClosing reads it to decide whether to ask before closing.
    /// </summary>
    private bool _isExporting;

    /// <summary>
    /// Channels that get one report row each, in list order. The caller must set them through
    /// ListChl before export. An empty list gives a sheet with only the header row.
    /// </summary>
    private List<Channel> _listChl = new List<Channel>();

    /// <summary>
    /// Supplies the unit settings used for grade headers, grade conversion and cell scaling. It
    /// also supplies the sheet title and the hidden-step flag passed to ProtoStep. It must be set
    /// before RefreshLanguage runs, because RefreshLanguage reads SysUnit.
    /// </summary>
    private SysConfigParam _sysConfig = null;

    /// <summary>
    /// When true, every channel's test ID is looked up as the current test. When false, a nonzero
    /// Channel.TestID is used as is (see ExportSingleChl).
    /// </summary>
    private bool _isCurrTest = true;

    /// <summary>
    /// Last progress value pushed to the progress control. OnUpdateProgress writes it and
    /// UpdateExportProgress compares against it, so an unchanged value is not posted again.
    /// </summary>
    private int _progress;

    /// <summary>
    /// Holds the V1/V2 criteria, grade list, export column list and export directory. The form
    /// reads it in LoadConfig, writes it in SaveConfig, and persists it in FormClosing.
    /// </summary>
    private DCIRReportConfig _dcirConfig = new DCIRReportConfig();

    /// <summary>
    /// Builds the workbook and its styles, and writes the streamed rows and cells. One instance is
    /// used for the whole life of the form.
    /// </summary>
    private BtsExcel _btsExcel = new BtsExcel();

    /// <summary>
    /// Channels to export. The list is replaced, not copied, so later changes made by the caller
    /// are seen at export time.
    /// </summary>
    public List<Channel> ListChl
    {
        get
        {
            return _listChl;
        }
        set
        {
            _listChl = value;
        }
    }

    /// <summary>
    /// Chooses where ExportSingleChl takes each channel's test ID from.
    /// </summary>
    public bool IsCurrTest
    {
        get
        {
            return _isCurrTest;
        }
        set
        {
            _isCurrTest = value;
        }
    }

    /// <summary>
    /// The controls below are created, placed and wired to their handlers in InitializeComponent.
    /// </summary>
    private CircularProgress circularProgress1;

    private Button btnExport;

    private LimitTextBox txtFileName;

    private Label lblFileName;

    private Button btnExportDir;

    private LimitTextBox txtExportDir;

    private Label lblDir;

    private TabPage tabPageGrade;

    private TabPage tabPageParam;

    private DataGridViewTextBoxColumn colExportIndex;

    private DataGridViewCheckBoxColumn colExportCheck;

    private DataGridViewTextBoxColumn colExportValue;

    private GroupBox groupDcrV1;

    private Label lblDcrV1Cycle;

    private LimitTextBox TextBoxCycleV1;

    private Label lblDcrV1CycleFrom;

    private Label lblV1Time;

    private LimitTextBox txtV1Time;

    private RadioButton radioV1Time;

    private Label lblV1Seq;

    private LimitTextBox txtV1Seq;

    private RadioButton radioV1Seq;

    private RadioButton radioV1LastRecord;

    private RadioButton radioV1FirstRecord;

    private Label lblDcrV1Step;

    private LimitTextBox TextBoxStepV1;

    private Label lblDcrV1StepFrom;

    private GroupBox groupDcrV2;

    private Label lblDcrV2Cycle;

    private LimitTextBox TextBoxCycleV2;

    private Label lblDcrV2CycleFrom;

    private Label lblV2Time;

    private LimitTextBox txtV2Time;

    private RadioButton radioV2Time;

    private Label lblV2Seq;

    private LimitTextBox txtV2Seq;

    private RadioButton radioV2Seq;

    private RadioButton radioV2LastRecord;

    private RadioButton radioV2FirstRecord;

    private Label lblDcrV2Step;

    private LimitTextBox TextBoxStepV2;

    private Label lblDcrV2StepFrom;

    private TabControl tabControl;

    private DataGridViewNF dataGridViewGrade;

    private Panel panelExportMode;

    private DataGridViewNF dataGridViewExportMode;

    private Button btnDown;

    private Button btnUp;

    private TabPage tabPageExportMode;

    private DataGridViewTextBoxColumn colGradeIndex;

    private DataGridViewTextBoxColumn colGradeL;

    private DataGridViewTextBoxColumn colGradeH;

    private DataGridViewTextBoxColumn colGrade;

    private DataGridViewTextBoxColumn colGradeColor;

    private ContextMenuStrip contextMenuStripGrade;

    private ToolStripMenuItem MenuItemInsertGrade;

    private ToolStripMenuItem MenuItemDelGrade;

    private RadioButton radioV1Curr;

    private LimitTextBox txtV1Curr;

    private Label lblV1Curr;

    private Label lblV2Curr;

    private LimitTextBox txtV2Curr;

    private RadioButton radioV2Curr;

    /// <summary>
    /// The order matters: _sysConfig is stored first because RefreshLanguage builds grade column
    /// headers from its unit settings. The config is loaded here, but it only reaches the controls
    /// in DCIRReport_Load.
    /// </summary>
    public DCIRReport(SysConfigParam sysConfig)
    {
        _sysConfig = sysConfig;
        InitializeComponent();
        Icon = ProgramImage.Icon;
        RefreshLanguage();
        _dcirConfig.Load();
    }

    /// <summary>
    /// Replaces the designer's fixed texts with localized resource strings. The DCIR limit headers
    /// add the configured unit text, so the numbers typed into those columns are in that unit.
    /// </summary>
    private void RefreshLanguage()
    {
        base.Text = Resource.DCIRReport;
        tabPageParam.Text = Resource.paramSet;
        tabPageGrade.Text = Resource.gradeSetting;
        tabPageExportMode.Text = Resource.exportMode;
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
        radioV1Curr.Text = Resource.setCurr;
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
        radioV2Curr.Text = Resource.setCurr;
        colGradeIndex.HeaderText = Resource.index;
        colGradeL.HeaderText = Resource.DCIRL + "(" + _sysConfig.SysUnit.GetUnitStr(Unit.type.m__) + ")";
        colGradeH.HeaderText = Resource.DCIRH + "(" + _sysConfig.SysUnit.GetUnitStr(Unit.type.m__) + ")";
        colGrade.HeaderText = Resource.grade;
        colGradeColor.HeaderText = Resource.color;
        colExportIndex.HeaderText = Resource.index;
        colExportCheck.HeaderText = Resource.select;
        colExportValue.HeaderText = Resource.param;
        lblDir.Text = Resource.exportPath;
        lblFileName.Text = Resource.fileName;
        btnExport.Text = Resource.export;
    }

    /// <summary>
    /// LoadConfig adds grade rows, each numbered by RowsAdded. The first row is then set to 1
    /// explicitly, which also numbers the blank entry row when no grades were saved.
    /// </summary>
    private void DCIRReport_Load(object sender, EventArgs e)
    {
        LoadConfig();
        dataGridViewGrade.Rows[0].Cells[colGradeIndex.Index].Value = 1;
    }

    /// <summary>
    /// Only an export still in progress can stop the close, and only if the user declines. Any
    /// close that goes ahead saves the config. FinishExport clears _isExporting before calling
    /// Close, so the automatic close after an export does not prompt.
    /// </summary>
    private void DCIRReport_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (_isExporting && MessageBox.Show(Resource.makeSureExit, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            e.Cancel = true;
        }
        else
        {
            _dcirConfig.Save();
        }
    }

    /// <summary>
    /// CheckedChanged fires on both the radio being selected and the one being cleared. So the
    /// sequence box becomes editable only while its radio is selected, and turns read only again
    /// when another option is chosen. The same pattern is used for the time and current boxes of
    /// both groups.
    /// </summary>
    private void radioV1Seq_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (radioV1Seq.Checked)
            {
                txtV1Seq.ReadOnly = false;
            }
            else
            {
                txtV1Seq.ReadOnly = true;
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"radioV1Seq_CheckedChanged {ex.ToString()}");
        }
    }

    private void radioV1Time_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (radioV1Time.Checked)
            {
                txtV1Time.ReadOnly = false;
            }
            else
            {
                txtV1Time.ReadOnly = true;
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"radioV1Time_CheckedChanged {ex.ToString()}");
        }
    }

    private void radioV2Seq_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (radioV2Seq.Checked)
            {
                txtV2Seq.ReadOnly = false;
            }
            else
            {
                txtV2Seq.ReadOnly = true;
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"radioV2Seq_CheckedChanged {ex.ToString()}");
        }
    }

    private void radioV2Time_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (radioV2Time.Checked)
            {
                txtV2Time.ReadOnly = false;
            }
            else
            {
                txtV2Time.ReadOnly = true;
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"radioV2Time_CheckedChanged {ex.ToString()}");
        }
    }

    /// <summary>
    /// Only the lower and upper limit columns are checked. An empty or whitespace value is allowed,
    /// so a limit can be cleared. Non-numeric text cancels the edit, which keeps the cell in edit
    /// mode, and shows an error. That lets OnApply later call double.Parse on these cells.
    /// </summary>
    private void dataGridViewGrade_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
        try
        {
            if (_isLoading || (e.ColumnIndex != colGradeL.Index && e.ColumnIndex != colGradeH.Index))
            {
                return;
            }
            if (e.FormattedValue == null)
            {
                return;
            }
            string text = e.FormattedValue.ToString();
            if (!string.IsNullOrWhiteSpace(text) && !ValueValidate.IsNumber(text))
            {
                e.Cancel = true;
                MessageBox.Show(Resource.invalidValue);
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"dataGridViewGrade_CellValidating {ex.ToString()}");
        }
    }

    /// <summary>
    /// A click on the empty area below the last row clears the current cell, which ends any edit.
    /// GetRowDisplayRectangle gives an empty rectangle when the last row is scrolled out of view.
    /// The Bottom &gt; 0 test skips that case.
    /// </summary>
    private void dataGridViewGrade_MouseClick(object sender, MouseEventArgs e)
    {
        try
        {
            if (dataGridViewGrade.RowCount > 0)
            {
                Rectangle rowDisplayRectangle = dataGridViewGrade.GetRowDisplayRectangle(dataGridViewGrade.RowCount - 1, false);
                if (rowDisplayRectangle.Bottom > 0 && e.Y > rowDisplayRectangle.Bottom)
                {
                    dataGridView1LoseFouse();
                }
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr(ex.ToString());
        }
    }

    /// <summary>
    /// Setting CurrentCell to null commits or ends the edit in progress. Any exception is
    /// swallowed, so if the cell cannot be left it just stays current.
    /// </summary>
    public void dataGridView1LoseFouse()
    {
        try
        {
            dataGridViewGrade.CurrentCell = null;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Wired to the form and to the directory and file-name labels. btnExport_Click also calls it
    /// so that a half-typed grade value is committed before OnApply reads the grid.
    /// </summary>
    private void DCIR_Click(object sender, EventArgs e)
    {
        dataGridView1LoseFouse();
    }

    /// <summary>
    /// Numbers a new row from its position, so the row at index 2 shows 3. Rows inserted in the
    /// middle are renumbered by MenuItemInsertGrade_Click instead.
    /// </summary>
    private void dataGridViewGrade_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
        try
        {
            dataGridViewGrade.Rows[e.RowIndex].Cells[colGradeIndex.Index].Value = e.RowIndex + 1;
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"DCIRReport.dataGridViewGrade_RowsAdded {ex.ToString()}");
        }
    }

    /// <summary>
    /// Inserts a blank row at the current row's position, which pushes the current row down. It
    /// then renumbers every row, including the trailing entry row, so the numbers run 1..RowCount
    /// again. Nothing happens if no cell is current.
    /// </summary>
    private void MenuItemInsertGrade_Click(object sender, EventArgs e)
    {
        try
        {
            if (dataGridViewGrade.CurrentCell != null)
            {
                int rowIndex = dataGridViewGrade.CurrentCell.RowIndex;
                DataGridViewRow newRow = new DataGridViewRow();
                dataGridViewGrade.Rows.Insert(rowIndex, newRow);
                int index = 1;
                foreach (DataGridViewRow row in dataGridViewGrade.Rows)
                {
                    row.Cells[colGradeIndex.Index].Value = index++;
                }
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"DCIRReport.MenuItemInsertGrade_Click {ex.ToString()}");
        }
    }

    /// <summary>
    /// Gathers each distinct row that has a selected cell. It leaves out the last row, which is the
    /// grid's new-row entry line and cannot be removed. It removes those rows and then renumbers
    /// the rest from 1.
    /// </summary>
    private void MenuItemDelGrade_Click(object sender, EventArgs e)
    {
        try
        {
            List<DataGridViewRow> list = new List<DataGridViewRow>();
            foreach (DataGridViewCell selectedCell in dataGridViewGrade.SelectedCells)
            {
                if (selectedCell.RowIndex < dataGridViewGrade.RowCount - 1)
                {
                    DataGridViewRow item = dataGridViewGrade.Rows[selectedCell.RowIndex];
                    if (!list.Contains(item))
                    {
                        list.Add(item);
                    }
                }
            }
            foreach (DataGridViewRow delRow in list)
            {
                dataGridViewGrade.Rows.Remove(delRow);
            }
            int index = 1;
            foreach (DataGridViewRow row in dataGridViewGrade.Rows)
            {
                row.Cells[colGradeIndex.Index].Value = index++;
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"DCIRReport.MenuItemDelGrade_Click {ex.ToString()}");
        }
    }

    /// <summary>
    /// Acts only on the color column and never on the trailing entry row. Both BackColor and
    /// SelectionBackColor are set so the chosen color stays visible when the cell is selected.
    /// SaveConfig later reads this BackColor as the grade's color.
    /// </summary>
    private void dataGridViewGrade_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= dataGridViewGrade.RowCount - 1 || e.ColumnIndex != colGradeColor.Index)
            {
                return;
            }
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                dataGridViewGrade.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = colorDialog.Color;
                dataGridViewGrade.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = colorDialog.Color;
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"DCIRReport.dataGridViewGrade_CellDoubleClick {ex.ToString()}");
        }
    }

    /// <summary>
    /// Swaps only the check and parameter cells with the row above. The index column stays put, so
    /// numbering stays 1..n while the parameter moves up one place. The current cell follows the
    /// moved parameter. The (bool) cast relies on LoadConfig having filled every check cell with
    /// true or false.
    /// </summary>
    private void btnUp_Click(object sender, EventArgs e)
    {
        try
        {
            if (dataGridViewExportMode.CurrentCell != null && dataGridViewExportMode.CurrentCell.RowIndex != 0)
            {
                DataGridViewRow currRow = dataGridViewExportMode.Rows[dataGridViewExportMode.CurrentCell.RowIndex];
                DataGridViewRow otherRow = dataGridViewExportMode.Rows[dataGridViewExportMode.CurrentCell.RowIndex - 1];
                bool checkValue = (bool)otherRow.Cells[colExportCheck.Index].Value;
                DcirReportParam paramValue = (DcirReportParam)otherRow.Cells[colExportValue.Index].Value;
                otherRow.Cells[colExportCheck.Index].Value = currRow.Cells[colExportCheck.Index].Value;
                otherRow.Cells[colExportValue.Index].Value = currRow.Cells[colExportValue.Index].Value;
                currRow.Cells[colExportCheck.Index].Value = checkValue;
                currRow.Cells[colExportValue.Index].Value = paramValue;
                dataGridViewExportMode.CurrentCell = otherRow.Cells[dataGridViewExportMode.CurrentCell.ColumnIndex];
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"DCIRReport.btnUp_Click {ex.ToString()}");
        }
    }

    /// <summary>
    /// Mirror of btnUp_Click: swaps the check and parameter cells with the row below and moves the
    /// current cell down with them. The last row cannot move down.
    /// </summary>
    private void btnDown_Click(object sender, EventArgs e)
    {
        try
        {
            if (dataGridViewExportMode.CurrentCell != null && dataGridViewExportMode.CurrentCell.RowIndex < dataGridViewExportMode.RowCount - 1)
            {
                DataGridViewRow currRow = dataGridViewExportMode.Rows[dataGridViewExportMode.CurrentCell.RowIndex];
                DataGridViewRow otherRow = dataGridViewExportMode.Rows[dataGridViewExportMode.CurrentCell.RowIndex + 1];
                bool checkValue = (bool)otherRow.Cells[colExportCheck.Index].Value;
                DcirReportParam paramValue = (DcirReportParam)otherRow.Cells[colExportValue.Index].Value;
                otherRow.Cells[colExportCheck.Index].Value = currRow.Cells[colExportCheck.Index].Value;
                otherRow.Cells[colExportValue.Index].Value = currRow.Cells[colExportValue.Index].Value;
                currRow.Cells[colExportCheck.Index].Value = checkValue;
                currRow.Cells[colExportValue.Index].Value = paramValue;
                dataGridViewExportMode.CurrentCell = otherRow.Cells[dataGridViewExportMode.CurrentCell.ColumnIndex];
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"DCIRReport.btnDown_Click {ex.ToString()}");
        }
    }

    /// <summary>
    /// The last chosen folder is kept in BTS.ini and used as the starting folder only if it still
    /// exists. A new choice is written back before it fills the text box. Focus is called
    /// afterwards to return focus to this form once the dialog closes.
    /// </summary>
    private void btnExportDir_Click(object sender, EventArgs e)
    {
        CommonOpenFileDialog commonOpenFileDialog = new CommonOpenFileDialog();
        string text = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ExportDcir", "", 1024);
        if (!string.IsNullOrWhiteSpace(text) && Directory.Exists(text))
        {
            commonOpenFileDialog.InitialDirectory = text;
        }
        commonOpenFileDialog.IsFolderPicker = true;
        if (commonOpenFileDialog.ShowDialog() == CommonFileDialogResult.Ok)
        {
            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ExportDcir", commonOpenFileDialog.FileName);
            txtExportDir.Text = commonOpenFileDialog.FileName;
        }
        Focus();
    }

    /// <summary>
    /// Locks or unlocks the V1/V2 inputs and the export path, file-name and export controls. It is
    /// used around the background export. The grade and export-mode grids are not part of this
    /// list.
    /// </summary>
    private void SetEnable(bool bEnable)
    {
        TextBoxStepV1.Enabled = bEnable;
        TextBoxCycleV1.Enabled = bEnable;
        radioV1FirstRecord.Enabled = bEnable;
        radioV1LastRecord.Enabled = bEnable;
        radioV1Seq.Enabled = bEnable;
        txtV1Seq.Enabled = bEnable;
        radioV1Time.Enabled = bEnable;
        txtV1Time.Enabled = bEnable;
        radioV1Curr.Enabled = bEnable;
        txtV1Curr.Enabled = bEnable;
        TextBoxStepV2.Enabled = bEnable;
        TextBoxCycleV2.Enabled = bEnable;
        radioV2FirstRecord.Enabled = bEnable;
        radioV2LastRecord.Enabled = bEnable;
        radioV2Seq.Enabled = bEnable;
        txtV2Seq.Enabled = bEnable;
        radioV2Time.Enabled = bEnable;
        txtV2Time.Enabled = bEnable;
        radioV2Curr.Enabled = bEnable;
        txtV2Curr.Enabled = bEnable;
        txtExportDir.Enabled = bEnable;
        btnExportDir.Enabled = bEnable;
        txtFileName.Enabled = bEnable;
        btnExport.Enabled = bEnable;
    }

    /// <summary>
    /// Checks the inputs in a fixed order. The first failure shows a message and returns false. The
    /// V1 and V2 step boxes are always required. Each sequence, time or current box is required
    /// only while its radio is selected. Both the directory and the file name are required.
    /// </summary>
    private bool OnApply()
    {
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
        if (radioV1Seq.Checked && string.IsNullOrWhiteSpace(txtV1Seq.Text))
        {
            MessageBox.Show(Resource.DCRParV1RecordNoEmpty);
            return false;
        }
        if (radioV1Time.Checked && string.IsNullOrWhiteSpace(txtV1Time.Text))
        {
            MessageBox.Show(Resource.DCRParV1TimeNoEmpty);
            return false;
        }
        if (radioV1Curr.Checked && string.IsNullOrWhiteSpace(txtV1Curr.Text))
        {
            MessageBox.Show(Resource.DCRParV1I1CurrNoEmpty);
            return false;
        }
        if (radioV2Seq.Checked && string.IsNullOrWhiteSpace(txtV2Seq.Text))
        {
            MessageBox.Show(Resource.DCRParV2RecordNoEmpty);
            return false;
        }
        if (radioV2Time.Checked && string.IsNullOrWhiteSpace(txtV2Time.Text))
        {
            MessageBox.Show(Resource.DCRParV2TimeNoEmpty);
            return false;
        }
        if (radioV2Curr.Checked && string.IsNullOrWhiteSpace(txtV2Curr.Text))
        {
            MessageBox.Show(Resource.DCRParV2I2CurrNoEmpty);
            return false;
        }
        if (string.IsNullOrWhiteSpace(txtExportDir.Text))
        {
            MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblDir.Text));
            return false;
        }
        if (string.IsNullOrWhiteSpace(txtFileName.Text))
        {
            MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblFileName.Text));
            return false;
        }
        // A fully blank grade row, such as the trailing entry row, is skipped. A row with any of
        // lower, upper or grade filled must have all three, and upper must be strictly above
        // lower. For example, lower 5 and upper 5 is rejected for that row's number.
        foreach (DataGridViewRow row in dataGridViewGrade.Rows)
        {
            string lowerText = string.Empty;
            if (row.Cells[colGradeL.Index].Value != null)
            {
                lowerText = row.Cells[colGradeL.Index].Value.ToString();
            }
            string upperText = string.Empty;
            if (row.Cells[colGradeH.Index].Value != null)
            {
                upperText = row.Cells[colGradeH.Index].Value.ToString();
            }
            string gradeText = string.Empty;
            if (row.Cells[colGrade.Index].Value != null)
            {
                gradeText = row.Cells[colGrade.Index].Value.ToString();
            }
            if (!string.IsNullOrWhiteSpace(lowerText) || !string.IsNullOrWhiteSpace(upperText) || !string.IsNullOrWhiteSpace(gradeText))
            {
                if (string.IsNullOrWhiteSpace(lowerText) || string.IsNullOrWhiteSpace(upperText) || string.IsNullOrWhiteSpace(gradeText))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.gradeCndErr, row.Index + 1));
                    return false;
                }
                double upper = double.Parse(upperText);
                double lower = double.Parse(lowerText);
                if (upper <= lower)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.gradeUpperLower, row.Index + 1));
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Copies _dcirConfig into the controls. _isLoading is set around the work and is always
    /// cleared in finally. Any failure is logged, and the controls keep whatever was filled before
    /// it.
    /// </summary>
    private void LoadConfig()
    {
        try
        {
            _isLoading = true;
            TextBoxStepV1.Text = _dcirConfig.DcrV1.StepID.ToString();
            TextBoxCycleV1.Text = _dcirConfig.DcrV1.CycleID.ToString();
            switch (_dcirConfig.DcrV1.T)
            {
                case DcrCndParam.type.first:
                    radioV1FirstRecord.Checked = true;
                    break;
                case DcrCndParam.type.last:
                    radioV1LastRecord.Checked = true;
                    break;
                case DcrCndParam.type.sequence:
                    radioV1Seq.Checked = true;
                    txtV1Seq.Text = _dcirConfig.DcrV1.N.ToString();
                    break;
                case DcrCndParam.type.time:
                    radioV1Time.Checked = true;
                    txtV1Time.Text = _dcirConfig.DcrV1.N.ToString();
                    break;
                // A current criterion is stored as an integer scaled by 1,000,000 and shown as a
                // plain number. For example, a stored 50000000 displays as 50. The percent label
                // next to the box shows what the number means.
                case DcrCndParam.type.curr:
                    radioV1Curr.Checked = true;
                    txtV1Curr.Text = (_dcirConfig.DcrV1.N / 1000000.0).ToString();
                    break;
            }

            TextBoxStepV2.Text = _dcirConfig.DcrV2.StepID.ToString();
            TextBoxCycleV2.Text = _dcirConfig.DcrV2.CycleID.ToString();
            switch (_dcirConfig.DcrV2.T)
            {
                case DcrCndParam.type.first:
                    radioV2FirstRecord.Checked = true;
                    break;
                case DcrCndParam.type.last:
                    radioV2LastRecord.Checked = true;
                    break;
                case DcrCndParam.type.sequence:
                    radioV2Seq.Checked = true;
                    txtV2Seq.Text = _dcirConfig.DcrV2.N.ToString();
                    break;
                case DcrCndParam.type.time:
                    radioV2Time.Checked = true;
                    txtV2Time.Text = _dcirConfig.DcrV2.N.ToString();
                    break;
                case DcrCndParam.type.curr:
                    radioV2Curr.Checked = true;
                    txtV2Curr.Text = (_dcirConfig.DcrV2.N / 1000000.0).ToString();
                    break;
            }

            // Each Rows.Add() puts the new row in front of the grid's trailing entry row, so the
            // row just added is at RowCount - 2. Limits are converted from base values to the
            // display unit. A stored color of 0 means no color, and the cell keeps its default
            // background.
            foreach (DCIRGradeParam gradeParam in _dcirConfig.ListDcirGradeParam)
            {
                dataGridViewGrade.Rows.Add();
                DataGridViewRow gradeRow = dataGridViewGrade.Rows[dataGridViewGrade.RowCount - 2];
                gradeRow.Cells[colGradeL.Index].Value = _sysConfig.SysUnit.ToDisplayValue(gradeParam.Lower, Unit.type.m__);
                gradeRow.Cells[colGradeH.Index].Value = _sysConfig.SysUnit.ToDisplayValue(gradeParam.Upper, Unit.type.m__);
                gradeRow.Cells[colGrade.Index].Value = gradeParam.Grade;
                if (gradeParam.GradeColor != 0)
                {
                    gradeRow.Cells[colGradeColor.Index].Style.BackColor = Color.FromArgb(gradeParam.GradeColor);
                    gradeRow.Cells[colGradeColor.Index].Style.SelectionBackColor = Color.FromArgb(gradeParam.GradeColor);
                }
            }
            // Configured columns go first, checked and in their saved order. Every other known
            // report type follows, unchecked, so each type appears in the grid once.
            foreach (DcirReportParam.type exportType in _dcirConfig.ListDcirExportMode)
            {
                DcirReportParam value = new DcirReportParam(exportType);
                dataGridViewExportMode.Rows.Add();
                DataGridViewRow checkedRow = dataGridViewExportMode.Rows[dataGridViewExportMode.RowCount - 1];
                checkedRow.Cells[colExportIndex.Index].Value = checkedRow.Index + 1;
                checkedRow.Cells[colExportCheck.Index].Value = true;
                checkedRow.Cells[colExportValue.Index].Value = value;
            }
            foreach (DcirReportParam.type allType in DcirReportParam.AllType)
            {
                if (!_dcirConfig.ListDcirExportMode.Contains(allType))
                {
                    DcirReportParam value = new DcirReportParam(allType);
                    dataGridViewExportMode.Rows.Add();
                    DataGridViewRow uncheckedRow = dataGridViewExportMode.Rows[dataGridViewExportMode.RowCount - 1];
                    uncheckedRow.Cells[colExportIndex.Index].Value = uncheckedRow.Index + 1;
                    uncheckedRow.Cells[colExportCheck.Index].Value = false;
                    uncheckedRow.Cells[colExportValue.Index].Value = value;
                }
            }
            txtExportDir.Text = _dcirConfig.DcrReportDir;
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"DCIRReport.LoadConfig {ex.ToString()}");
        }
        finally
        {
            _isLoading = false;
        }
    }

    /// <summary>
    /// Writes the control values back into _dcirConfig and returns false on any parse error, after
    /// logging it and showing a message. OnApply must pass first, because the parses assume the
    /// required boxes are filled.
    /// </summary>
    private bool SaveConfig()
    {
        try
        {
            _dcirConfig.DcrV1.StepID = int.Parse(TextBoxStepV1.Text);
            _dcirConfig.DcrV1.CycleID = int.Parse(TextBoxCycleV1.Text);
            if (radioV1FirstRecord.Checked)
            {
                _dcirConfig.DcrV1.T = DcrCndParam.type.first;
            }
            else if (radioV1LastRecord.Checked)
            {
                _dcirConfig.DcrV1.T = DcrCndParam.type.last;
            }
            else if (radioV1Seq.Checked)
            {
                _dcirConfig.DcrV1.T = DcrCndParam.type.sequence;
                _dcirConfig.DcrV1.N = uint.Parse(txtV1Seq.Text);
            }
            else if (radioV1Curr.Checked)
            {
                _dcirConfig.DcrV1.T = DcrCndParam.type.curr;
                // The inverse of the scaling in LoadConfig, truncated by the uint cast. For
                // example, "99.9" is stored as 99900000. The text box maximum of 99.999999999
                // gives 99999999, which fits in a uint.
                _dcirConfig.DcrV1.N = (uint)(double.Parse(txtV1Curr.Text) * 1000000.0);
            }
            else
            {
                // If none of the other radios is selected, the time criterion is assumed.
                _dcirConfig.DcrV1.T = DcrCndParam.type.time;
                _dcirConfig.DcrV1.N = uint.Parse(txtV1Time.Text);
            }

            _dcirConfig.DcrV2.StepID = int.Parse(TextBoxStepV2.Text);
            _dcirConfig.DcrV2.CycleID = int.Parse(TextBoxCycleV2.Text);
            if (radioV2FirstRecord.Checked)
            {
                _dcirConfig.DcrV2.T = DcrCndParam.type.first;
            }
            else if (radioV2LastRecord.Checked)
            {
                _dcirConfig.DcrV2.T = DcrCndParam.type.last;
            }
            else if (radioV2Seq.Checked)
            {
                _dcirConfig.DcrV2.T = DcrCndParam.type.sequence;
                _dcirConfig.DcrV2.N = uint.Parse(txtV2Seq.Text);
            }
            else if (radioV2Curr.Checked)
            {
                _dcirConfig.DcrV2.T = DcrCndParam.type.curr;
                _dcirConfig.DcrV2.N = (uint)(double.Parse(txtV2Curr.Text) * 1000000.0);
            }
            else
            {
                _dcirConfig.DcrV2.T = DcrCndParam.type.time;
                _dcirConfig.DcrV2.N = uint.Parse(txtV2Time.Text);
            }

            // Only rows with lower, upper and grade all filled are kept, converted to base units.
            // A cell with no color chosen has an empty BackColor whose ToArgb is 0, which
            // LoadConfig reads back as no color.
            _dcirConfig.ListDcirGradeParam.Clear();
            foreach (DataGridViewRow row in dataGridViewGrade.Rows)
            {
                string lowerText = string.Empty;
                if (row.Cells[colGradeL.Index].Value != null)
                {
                    lowerText = row.Cells[colGradeL.Index].Value.ToString();
                }
                string upperText = string.Empty;
                if (row.Cells[colGradeH.Index].Value != null)
                {
                    upperText = row.Cells[colGradeH.Index].Value.ToString();
                }
                string gradeText = string.Empty;
                if (row.Cells[colGrade.Index].Value != null)
                {
                    gradeText = row.Cells[colGrade.Index].Value.ToString();
                }
                if (!string.IsNullOrWhiteSpace(lowerText) && !string.IsNullOrWhiteSpace(upperText) && !string.IsNullOrWhiteSpace(gradeText))
                {
                    DCIRGradeParam item = new DCIRGradeParam
                    {
                        Lower = _sysConfig.SysUnit.ToBaseValue(lowerText, Unit.type.m__),
                        Upper = _sysConfig.SysUnit.ToBaseValue(upperText, Unit.type.m__),
                        Grade = gradeText,
                        GradeColor = row.Cells[colGradeColor.Name].Style.BackColor.ToArgb()
                    };
                    _dcirConfig.ListDcirGradeParam.Add(item);
                }
            }
            // Only checked rows are saved, in grid order. That order later decides the column
            // order of the header, the widths and the data cells.
            _dcirConfig.ListDcirExportMode.Clear();
            foreach (DataGridViewRow exportRow in dataGridViewExportMode.Rows)
            {
                if ((bool)exportRow.Cells[colExportCheck.Index].Value)
                {
                    _dcirConfig.ListDcirExportMode.Add(((DcirReportParam)exportRow.Cells[colExportValue.Index].Value).T);
                }
            }
            _dcirConfig.DcrReportDir = txtExportDir.Text;
            return true;
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"DCIRReport.SaveConfig {ex.ToString()}");
            MessageBox.Show($"{Resource.exportFailed}:{ex.Message}");
            return false;
        }
    }

    /// <summary>
    /// The order of steps matters. The pending grid edit is committed, the inputs are validated,
    /// and the directory is created (Create does nothing if it already exists). The path is built,
    /// then checked for a file in use and for overwrite. The config is saved last so the worker
    /// thread reads settings that match the screen. Only then are the controls locked and the
    /// thread started with the path.
    /// </summary>
    private void btnExport_Click(object sender, EventArgs e)
    {
        try
        {
            DCIR_Click(sender, e);
            if (!OnApply())
            {
                return;
            }
            DirectoryInfo directoryInfo = new DirectoryInfo(txtExportDir.Text);
            directoryInfo.Create();
            if (!directoryInfo.Exists)
            {
                MessageBox.Show(Resource.dirNotExist);
                return;
            }
            // Appends .xlsx unless the name already ends with it in any case. "report" becomes
            // report.xlsx and "a.XLSX" stays as it is, while "a.xls" becomes a.xls.xlsx.
            string text = directoryInfo.FullName + "\\" + txtFileName.Text;
            if (Path.GetExtension(text).ToUpper() != ".XLSX")
            {
                text += ".xlsx";
            }
            if (ValueValidate.IsFileUsed(text))
            {
                MessageBox.Show(Resource.fileIsUsed);
                return;
            }
            if (File.Exists(text) && MessageBox.Show(Resource.fileExist, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (!SaveConfig())
            {
                return;
            }
            _isExporting = true;
            SetEnable(false);
            UpdateProgress(0);
            circularProgress1.Visible = true;
            // A background thread, so it does not keep the process alive if the application exits
            // during an export.
            Thread thread = new Thread(RunExportThread);
            thread.IsBackground = true;
            thread.Start(text);
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"DCIRReport.btnExport_Click {ex.ToString()}");
            MessageBox.Show($"{Resource.exportFailed}:{ex.Message}");
        }
    }

    /// <summary>
    /// Runs on the worker thread. ExportExcel is wrapped in a FuncTime scope labelled with the
    /// path. Any failure is only logged. The finally block clears the exporting flag before asking
    /// the UI thread to finish, so the Close that follows is not stopped by FormClosing.
    /// </summary>
    private void RunExportThread(object objFilePath)
    {
        try
        {
            string strPath = (string)objFilePath;
            using (new FuncTime($"导出文件{strPath}", 1000.0, true))
            {
                ExportExcel(strPath);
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

    /// <summary>
    /// Skips the call if the form is already disposed or has no handle, for example after the user
    /// confirmed closing during the export. Invoke waits until FinishExport has run on the UI
    /// thread.
    /// </summary>
    private void OnFinishExport()
    {
        try
        {
            if (!IsDisposed && IsHandleCreated)
            {
                DelegateFinishExport method = FinishExport;
                Invoke(method, new object());
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr(ex.ToString());
        }
    }

    /// <summary>
    /// Runs on the UI thread. It shows 100%, hides the progress control, clears the file name,
    /// unlocks the controls and closes the form. Closing saves the config again through
    /// FormClosing.
    /// </summary>
    private void FinishExport(object obj)
    {
        UpdateProgress(100);
        circularProgress1.Visible = false;
        txtFileName.Text = "";
        SetEnable(true);
        Close();
    }

    /// <summary>
    /// Can be called from any thread. BeginInvoke queues OnUpdateProgress on the UI thread without
    /// waiting. Calls made after the form is disposed or before its handle exists are dropped.
    /// </summary>
    private void UpdateProgress(object obj)
    {
        try
        {
            if (!IsDisposed && IsHandleCreated)
            {
                DelegateUpdateProgress method = OnUpdateProgress;
                BeginInvoke(method, obj);
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr(ex.ToString());
        }
    }

    /// <summary>
    /// Maps a 0..100 progress within one stage onto a slice of the whole. For example, (10, 80, 50)
    /// gives 10 + 50*80/100 = 50. The export uses (0, 100, p), which passes p straight through.
    /// </summary>
    private void UpdateProgress(int nExistTotalProgress, int nCurrTotalProgress, int nProgress)
    {
        int obj = nExistTotalProgress + nProgress * nCurrTotalProgress / 100;
        UpdateProgress(obj);
    }

    /// <summary>
    /// Clamps to 0..100 before storing the value and showing it on the circular progress control.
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
            _progress = nProgress;
            circularProgress1.Value = nProgress;
        }
        catch (Exception ex)
        {
            LogFile.LogErr(ex.ToString());
        }
    }

    /// <summary>
    /// Scales nCurr of nTotal onto 0..99 and posts only when the value changes. For example, 5 of
    /// 10 gives 49.
    /// </summary>
    private void UpdateExportProgress(int nCurr, int nTotal)
    {
        int progress = nCurr * 99 / nTotal;
        if (progress != _progress)
        {
            _progress = progress;
            UpdateProgress(progress);
        }
    }

    /// <summary>
    /// Adds one color style per grade, in config order, before the sheet is created. The
    /// OnWriteSheet handler is attached before SaveExcel so it is in place when the sheet data is
    /// written. The header and channel rows are produced inside that handler.
    /// </summary>
    private void ExportExcel(string strPath)
    {
        string sheetName = "BTSClient " + ProductVersion + "(2021.07.02)(R3)";
        string sheetTitle = $"{_sysConfig.sysSet.StartModee} Report";
        XSSFWorkbook workbook = _btsExcel.CreateWorkBook(sheetName, sheetTitle, NPOI.SS.UserModel.HorizontalAlignment.Right);
        foreach (DCIRGradeParam gradeParam in _dcirConfig.ListDcirGradeParam)
        {
            _btsExcel.AddColorStyle(Color.FromArgb(gradeParam.GradeColor), true, workbook, NPOI.SS.UserModel.HorizontalAlignment.Left, null, false);
        }
        XSSFSheet sheet = _btsExcel.CreateSheet(workbook, "DCIR", 0, true);
        SetColWidth(sheet);
        sheet.GetCTWorksheet().sheetData.OnWriteSheet += SheetData_OnWriteSheet;
        _btsExcel.SaveExcel(workbook, strPath);
    }

    /// <summary>
    /// Walks the export list in the same order as the header, so widths line up with columns. Test
    /// ID gets 15, start time gets 20, and the other listed types get 10. A type without a case
    /// keeps the default width but still advances the column.
    /// </summary>
    private void SetColWidth(XSSFSheet sheet)
    {
        int num = 0;
        foreach (DcirReportParam.type item in _dcirConfig.ListDcirExportMode)
        {
            switch (item)
            {
                case DcirReportParam.type.testID:
                    _btsExcel.SetColWidth(sheet, num, 15.0);
                    break;
                case DcirReportParam.type.chlID:
                    _btsExcel.SetColWidth(sheet, num, 10.0);
                    break;
                case DcirReportParam.type.startTime:
                    _btsExcel.SetColWidth(sheet, num, 20.0);
                    break;
                case DcirReportParam.type.v1Value:
                    _btsExcel.SetColWidth(sheet, num, 10.0);
                    break;
                case DcirReportParam.type.i1Curr:
                    _btsExcel.SetColWidth(sheet, num, 10.0);
                    break;
                case DcirReportParam.type.v2Value:
                    _btsExcel.SetColWidth(sheet, num, 10.0);
                    break;
                case DcirReportParam.type.i2Curr:
                    _btsExcel.SetColWidth(sheet, num, 10.0);
                    break;
                case DcirReportParam.type.deltaV:
                    _btsExcel.SetColWidth(sheet, num, 10.0);
                    break;
                case DcirReportParam.type.deltaI:
                    _btsExcel.SetColWidth(sheet, num, 10.0);
                    break;
                case DcirReportParam.type.ir:
                    _btsExcel.SetColWidth(sheet, num, 10.0);
                    break;
                case DcirReportParam.type.grade:
                    _btsExcel.SetColWidth(sheet, num, 10.0);
                    break;
            }
            num++;
        }
    }

    /// <summary>
    /// Writes row 0 as the header, one cell per configured column. Rows 1..n follow, one per
    /// channel. Progress uses the row just written. With 4 channels the steps are 25, 50, 75 and
    /// 100. An empty channel list writes only the header and never divides.
    /// </summary>
    private void SheetData_OnWriteSheet(object sender, CT_SheetData.EventWriteSheet e)
    {
        int rowIndex = 0;
        int colIndex = 0;
        _btsExcel.AddRowHead(e.stream, rowIndex, 0);
        foreach (DcirReportParam.type item in _dcirConfig.ListDcirExportMode)
        {
            string text = DcirReportParam.Text(item);
            Unit.type type = DcirReportParam.Unit(item);
            // Types whose unit is reserved have no unit. All others get the configured unit text
            // in parentheses after their name.
            if (type != Unit.type.reserved)
            {
                text = text + "(" + _sysConfig.SysUnit.GetUnitStr(type) + ")";
            }
            CT_Cell cellValue = _btsExcel.GetCellValue(text);
            _btsExcel.AddCell(e.stream, rowIndex, colIndex++, cellValue.v, cellValue.t, _btsExcel.StyleStrMiddle);
        }
        _btsExcel.AddRowTail(e.stream);
        rowIndex++;
        foreach (Channel chl in _listChl)
        {
            _btsExcel.AddRowHead(e.stream, rowIndex, 0);
            ExportSingleChl(chl, e.stream, rowIndex);
            UpdateProgress(0, 100, rowIndex * 100 / _listChl.Count);
            _btsExcel.AddRowTail(e.stream);
            rowIndex++;
        }
    }

    /// <summary>
    /// Computes and writes the data cells for one channel. Every measured value starts as NaN, so a
    /// point that cannot be found, or a record file that will not open, still produces a row, with
    /// NaN values and the "lose" grade text. The record file is always closed in finally.
    /// </summary>
    private void ExportSingleChl(Channel chl, StreamWriter sw, int nRowIndex)
    {
        uint testId = 0u;
        // If IsCurrTest is false and the channel carries a nonzero TestID, that ID is used.
        // Otherwise the current test ID is looked up from the channel's server and address.
        testId = ((!_isCurrTest && chl.TestID != 0) ? chl.TestID : Common.MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID));
        string ndcPath = Common.MySql.GetNdcPath(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testId);
        float currRange = Common.MySql.GetCurrRange(chl.SvrIP, chl, testId);
        Step step = null;
        // Step data is loaded only when either criterion selects by current. In every other case
        // SeekDCIR receives a null step.
        if (_dcirConfig.DcrV1.T == DcrCndParam.type.curr || _dcirConfig.DcrV2.T == DcrCndParam.type.curr)
        {
            List<SqlStep> stepInfo = Common.MySql.GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testId);
            step = new Step();
            ProtoStep.StepFromProto(stepInfo, chl.ChgCurrRange, chl.DevType, step, _sysConfig.sysSet.HideCtrlStepID);
        }
        NdcFile ndcFile = new NdcFile();
        try
        {
            double curr1 = double.NaN;
            double curr2 = double.NaN;
            double volt1 = double.NaN;
            double volt2 = double.NaN;
            double deltaV = double.NaN;
            double deltaI = double.NaN;
            double dcir = double.NaN;
            ndcFile.FilePathMain = ndcPath;
            if (!ndcFile.OpenFile(true))
            {
                ndcFile.CloseFile();
                LogFile.LogErr($"{chl.ToString()}_{testId}打开NDC文件失败");
            }
            else
            {
                if (ndcFile.SeekDCIR(_dcirConfig.DcrV1, 0, step))
                {
                    curr1 = ndcFile.Curr(Unit.UnitIndex.Curr);
                    volt1 = ndcFile.Volt(Unit.UnitIndex.Volt);
                }
                if (ndcFile.SeekDCIR(_dcirConfig.DcrV2, 0, step))
                {
                    curr2 = ndcFile.Curr(Unit.UnitIndex.Curr);
                    volt2 = ndcFile.Volt(Unit.UnitIndex.Volt);
                }
                // When both points come from the same step, ΔI is |I1|. Otherwise ΔI is the
                // difference of the absolute currents. For example, I1 = 0 and I2 = -5 give ΔI =
                // 5, and with ΔV = 0.15 the DCIR is 0.03 in the same units. A missing point leaves
                // ΔV or ΔI as NaN.
                deltaV = Math.Abs(volt2 - volt1);
                if (_dcirConfig.DcrV1.StepID == _dcirConfig.DcrV2.StepID)
                {
                    deltaI = Math.Abs(curr1);
                }
                else
                {
                    deltaI = Math.Abs(Math.Abs(curr2) - Math.Abs(curr1));
                }
                // A ΔI below 1e-9, or a NaN ΔI (NaN fails the comparison), leaves dcir as NaN
                // instead of dividing.
                if (Math.Abs(deltaI) >= 1E-09)
                {
                    dcir = Math.Abs(deltaV / deltaI);
                }
            }
            int colIndex = 0;
            CT_Cell cell = new CT_Cell();
            // Writes cells in the same order as the header. Each measured value is divided by the
            // scale for the unit set in system settings. GetRadio, given the channel's current
            // range, picks the numeric style.
            foreach (DcirReportParam.type item in _dcirConfig.ListDcirExportMode)
            {
                uint style = 0u;
                Unit.type nUnitType = DcirReportParam.Unit(item);
                switch (item)
                {
                    case DcirReportParam.type.testID:
                        {
                            // The test ID column is filled with the barcode stored for the test,
                            // not with the numeric ID.
                            string barcode = Common.MySql.GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testId);
                            cell = _btsExcel.GetCellValue(barcode);
                            style = cell.s;
                            break;
                        }
                    case DcirReportParam.type.chlID:
                        {
                            string chlName = chl.ToString(false);
                            cell = _btsExcel.GetCellValue(chlName);
                            style = cell.s;
                            break;
                        }
                    case DcirReportParam.type.startTime:
                        {
                            string startTime = Common.MySql.GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testId);
                            cell = _btsExcel.GetCellValue(startTime);
                            style = _btsExcel.StyleStrMiddle;
                            break;
                        }
                    case DcirReportParam.type.v1Value:
                        {
                            double value = volt1 / Unit.GetScale(Unit.UnitIndex.Volt, (Unit.UnitIndex)_sysConfig.SysUnit.Volt | Unit.UnitIndex.m_);
                            cell = _btsExcel.GetCellValue(value);
                            int radio = _sysConfig.SysUnit.GetRadio(nUnitType, currRange);
                            style = _btsExcel.GetStyle(radio);
                            break;
                        }
                    case DcirReportParam.type.i1Curr:
                        {
                            double value = curr1 / Unit.GetScale(Unit.UnitIndex.Curr, (Unit.UnitIndex)_sysConfig.SysUnit.Curr | Unit.UnitIndex.u_);
                            cell = _btsExcel.GetCellValue(value);
                            int radio = _sysConfig.SysUnit.GetRadio(nUnitType, currRange);
                            style = _btsExcel.GetStyle(radio);
                            break;
                        }
                    case DcirReportParam.type.v2Value:
                        {
                            double value = volt2 / Unit.GetScale(Unit.UnitIndex.Volt, (Unit.UnitIndex)_sysConfig.SysUnit.Volt | Unit.UnitIndex.m_);
                            cell = _btsExcel.GetCellValue(value);
                            int radio = _sysConfig.SysUnit.GetRadio(nUnitType, currRange);
                            style = _btsExcel.GetStyle(radio);
                            break;
                        }
                    case DcirReportParam.type.i2Curr:
                        {
                            double value = curr2 / Unit.GetScale(Unit.UnitIndex.Curr, (Unit.UnitIndex)_sysConfig.SysUnit.Curr | Unit.UnitIndex.u_);
                            cell = _btsExcel.GetCellValue(value);
                            int radio = _sysConfig.SysUnit.GetRadio(nUnitType, currRange);
                            style = _btsExcel.GetStyle(radio);
                            break;
                        }
                    case DcirReportParam.type.deltaV:
                        {
                            double value = deltaV / Unit.GetScale(Unit.UnitIndex.Volt, (Unit.UnitIndex)_sysConfig.SysUnit.Volt | Unit.UnitIndex.m_);
                            cell = _btsExcel.GetCellValue(value);
                            int radio = _sysConfig.SysUnit.GetRadio(nUnitType, currRange);
                            style = _btsExcel.GetStyle(radio);
                            break;
                        }
                    case DcirReportParam.type.deltaI:
                        {
                            double value = deltaI / Unit.GetScale(Unit.UnitIndex.Curr, (Unit.UnitIndex)_sysConfig.SysUnit.Curr | Unit.UnitIndex.u_);
                            cell = _btsExcel.GetCellValue(value);
                            int radio = _sysConfig.SysUnit.GetRadio(nUnitType, currRange);
                            style = _btsExcel.GetStyle(radio);
                            break;
                        }
                    case DcirReportParam.type.ir:
                        {
                            double value = dcir / Unit.GetScale(Unit.UnitIndex.DCIR, (Unit.UnitIndex)_sysConfig.SysUnit.IR | Unit.UnitIndex.m__);
                            cell = _btsExcel.GetCellValue(value);
                            int radio = _sysConfig.SysUnit.GetRadio(nUnitType, currRange);
                            style = _btsExcel.GetStyle(radio);
                            break;
                        }
                    // The DCIR is converted to base units and checked against every grade, with
                    // both limits inclusive. A later matching row overrides an earlier one. For
                    // example, with 0–10 as A and 10–20 as B, a value of 10 gets B. No match, or a
                    // NaN DCIR, writes the "lose" text with style 0.
                    case DcirReportParam.type.grade:
                        {
                            style = 0u;
                            string gradeText = string.Empty;
                            if (!double.IsNaN(dcir))
                            {
                                double dcirBase = SystemUnit.ToBaseValue(dcir, Unit.UnitIndex.DCIR);
                                foreach (DCIRGradeParam gradeParam in _dcirConfig.ListDcirGradeParam)
                                {
                                    if (dcirBase >= gradeParam.Lower && dcirBase <= gradeParam.Upper)
                                    {
                                        gradeText = gradeParam.Grade;
                                        style = _btsExcel.GetColorStyle(cell, Color.FromArgb(gradeParam.GradeColor));
                                    }
                                }
                            }
                            if (string.IsNullOrWhiteSpace(gradeText))
                            {
                                gradeText = Resource.lose;
                            }
                            cell = _btsExcel.GetCellValue(gradeText);
                            break;
                        }
                    default:
                        continue;
                }
                _btsExcel.AddCell(sw, nRowIndex, colIndex++, cell.v, cell.t, style);
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"DCIRReport.ExportSingleChl {ex.ToString()}");
        }
        finally
        {
            ndcFile.CloseFile();
        }
    }

    /// <summary>
    /// Same pattern as the other radio handlers: the current percentage box is editable only while
    /// its radio is selected.
    /// </summary>
    private void radioV1Curr_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (radioV1Curr.Checked)
            {
                txtV1Curr.ReadOnly = false;
            }
            else
            {
                txtV1Curr.ReadOnly = true;
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"radioV1Curr_CheckedChanged {ex.ToString()}");
        }
    }

    /// <summary>
    /// V2 counterpart of radioV1Curr_CheckedChanged.
    /// </summary>
    private void radioV2Curr_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (radioV2Curr.Checked)
            {
                txtV2Curr.ReadOnly = false;
            }
            else
            {
                txtV2Curr.ReadOnly = true;
            }
        }
        catch (Exception ex)
        {
            LogFile.LogErr($"radioV2Curr_CheckedChanged {ex.ToString()}");
        }
    }
}
