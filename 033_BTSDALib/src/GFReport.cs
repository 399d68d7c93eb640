/*
 * A form that takes channels through SetTask, lets the user pick an output folder and file name,
 * and runs Export on a background thread. For each channel, Export gets the test ID, barcode,
 * start time and data file path through MySql, then reads the step ends of that file with
 * ReadStepEnds. It writes one sheet with a head row followed by the rows WriteRow builds. Progress
 * and the final message reach the form through BeginInvoke, and _isExporting keeps a second export
 * from starting while one runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Ndc;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Resource = Common.Resource.Resource;

namespace BTSDALib
{
    using MySql = Common.MySql;
    /// <summary>
    /// The multi-channel ("GF") report of the channel menu and the history list: one workbook for
    /// the chosen channels, a row for each step each channel's test ran (the values of the step's
    /// last record: time, voltage, current, charge and discharge capacity and energy), headed by
    /// the channel, its barcode and test. The records are read from each test's data file on the
    /// server (MySql.GetNdcPath). The output folder is kept in GFReport\Report.ini
    /// (Report/MultDefaultDir) under the config folder.
    /// </summary>
    public class GFReport : Form
    {
        /// <summary>
        /// May be null, in which case channels without a server address keep it empty.
        /// </summary>
        private readonly Network.Client _client;
        private SysConfigParam _sysConfig = new SysConfigParam();
        private List<Channel> _listChl = new List<Channel>();
        /// <summary>
        /// true reports each channel's current test; false reports the test ID the channel carries.
        /// </summary>
        private bool _bCurrTest = true;
        /// <summary>
        /// Set and cleared only on the UI thread, in the click handler and in the BeginInvoke
        /// callback.
        /// </summary>
        private bool _isExporting;

        private ListBox listBoxChl;
        private Label lblDir;
        private TextBox txtDir;
        private Button btnDir;
        private Label lblFileName;
        private TextBox txtFileName;
        private ProgressBar progressBar;
        private Button btnExport;

        public SysConfigParam SysConfig { get { return _sysConfig; } set { _sysConfig = value; } }

        private static string ConfigFile
        {
            get { return Path.Combine(BTS.ConfigDir(), "GFReport", "Report.ini"); }
        }

        public GFReport(Network.Client client)
        {
            _client = client;
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            this.Text = Resource.GFReport;
            lblDir.Text = Resource.path;
            lblFileName.Text = Resource.fileName;
            btnExport.Text = Resource.export;
            // The last folder used, or empty when the ini has no entry; the file name is stamped
            // with the current time to the second.
            txtDir.Text = IniFile.Read(ConfigFile, "Report", "MultDefaultDir", "", 1024);
            txtFileName.Text = string.Format("GFReport_{0:yyyyMMddHHmmss}", DateTime.Now);
        }

        /// <summary>
        /// The channels to report; with bCurrTest each channel's current test, else the test the
        /// channel names (its TestID, as the history list gives it).
        /// </summary>
        public void SetTask(List<Channel> listChl, bool bCurrTest)
        {
            // Copies the list so that later changes to the caller's list do not reach the export;
            // the Channel entries themselves are shared.
            _listChl = new List<Channel>(listChl);
            _bCurrTest = bCurrTest;
            listBoxChl.Items.Clear();
            foreach (Channel chl in _listChl)
            {
                if (string.IsNullOrEmpty(chl.SvrIP) && _client != null)
                {
                    // A channel without a server address takes the client's, which is then passed
                    // on to the barcode lookup.
                    chl.SvrIP = _client.SvrIP;
                }
                listBoxChl.Items.Add(string.Format("{0} {1}-{2}-{3}", DevType.Text(chl.DevType), chl.DevID, chl.UnitIDDisplay, chl.ChlIDDisplay));
            }
        }

        private void btnDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = txtDir.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtDir.Text = dlg.SelectedPath;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Ignores the click while an export runs or when there are no channels.
            if (_isExporting || _listChl.Count == 0)
            {
                return;
            }
            // The folder must already exist; it is never created here.
            if (string.IsNullOrWhiteSpace(txtDir.Text) || !Directory.Exists(txtDir.Text) || string.IsNullOrWhiteSpace(txtFileName.Text))
            {
                MessageBox.Show(Resource.ExportPathIsNotConfigured);
                return;
            }
            // The folder is saved before the export starts, so it is kept even if the export
            // fails.
            IniFile.Write(ConfigFile, "Report", "MultDefaultDir", txtDir.Text);
            // The name is trimmed of surrounding spaces and .xlsx is appended.
            string path = Path.Combine(txtDir.Text, txtFileName.Text.Trim() + ".xlsx");
            _isExporting = true;
            btnExport.Enabled = false;
            progressBar.Value = 0;
            Thread thread = new Thread(RunExport);
            // A background thread, so the process can exit without waiting for it.
            thread.IsBackground = true;
            thread.Start(path);
        }

        private void RunExport(object objPath)
        {
            string path = (string)objPath;
            bool ok = false;
            try
            {
                // Any exception is logged and reported as a failure; Export returns true only
                // after the file has been written.
                ok = Export(path, _listChl, _bCurrTest, _sysConfig, UpdateProgress);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            // The form may have been closed by the time the export ends; then no message is shown
            // and the flag is not reset.
            if (!IsDisposed && IsHandleCreated)
            {
                BeginInvoke(new Action(() =>
                {
                    _isExporting = false;
                    btnExport.Enabled = true;
                    MessageBox.Show(ok ? Resource.exportFinish + ": " + path : Resource.exportFailed);
                }));
            }
        }

        private void UpdateProgress(int nProgress)
        {
            if (!IsDisposed && IsHandleCreated)
            {
                // The value is clamped to 0..100 before it reaches the progress bar.
                BeginInvoke(new Action(() => progressBar.Value = Math.Max(0, Math.Min(100, nProgress))));
            }
        }

        /// <summary>
        /// Writes the report of the channels to path; progress is told in percent of the channels
        /// done. A channel whose data file cannot be opened gets its head row only.
        /// </summary>
        public static bool Export(string path, List<Channel> listChl, bool bCurrTest, SysConfigParam sysConfig, Action<int> progress)
        {
            SystemUnit unit = sysConfig == null ? new SystemUnit() : sysConfig.SysUnit;
            Unit.UnitIndex uTime = unit.GetUnitIndex(Unit.type.Time);
            Unit.UnitIndex uVolt = unit.GetUnitIndex(Unit.type.Volt);
            Unit.UnitIndex uCurr = unit.GetUnitIndex(Unit.type.Curr);
            Unit.UnitIndex uCap = unit.GetUnitIndex(Unit.type.Cap);
            Unit.UnitIndex uEng = unit.GetUnitIndex(Unit.type.Eng);

            XSSFWorkbook workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("GFReport");
            string[] head = {
                Resource.chl, Resource.barcode, Resource.testID, Resource.StartTime, Resource.stepID, Resource.stepType,
                Resource.testTime + "(" + Unit.GetUnit(uTime) + ")", Resource.volt + "(" + Unit.GetUnit(uVolt) + ")",
                Resource.curr + "(" + Unit.GetUnit(uCurr) + ")", "CCap(" + Unit.GetUnit(uCap) + ")",
                Resource.dchgCap + "(" + Unit.GetUnit(uCap) + ")", "CEng(" + Unit.GetUnit(uEng) + ")", "DEng(" + Unit.GetUnit(uEng) + ")" };
            IRow headRow = sheet.CreateRow(0);
            for (int i = 0; i < head.Length; i++)
            {
                headRow.CreateCell(i).SetCellValue(head[i]);
            }
            int rowIndex = 1;
            for (int n = 0; n < listChl.Count; n++)
            {
                Channel chl = listChl[n];
                // A TestID of 0 on the channel falls back to the current test even when bCurrTest
                // is false.
                uint testID = (!bCurrTest && chl.TestID != 0) ? chl.TestID : MySql.GetCurrTestID(chl);
                string chlName = string.Format("{0}-{1}-{2}", chl.DevID, chl.UnitIDDisplay, chl.ChlIDDisplay);
                string barcode = MySql.GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID);
                string startTime = MySql.GetStartTime(chl, testID);
                List<object[]> steps = ReadStepEnds(MySql.GetNdcPath(chl, testID), uTime, uVolt, uCurr, uCap, uEng);
                // A channel with no step rows still gets a head-only row, so every channel appears
                // in the report.
                if (steps.Count == 0)
                {
                    WriteRow(sheet.CreateRow(rowIndex++), chlName, barcode, testID, startTime, new object[0]);
                }
                foreach (object[] step in steps)
                {
                    WriteRow(sheet.CreateRow(rowIndex++), chlName, barcode, testID, startTime, step);
                }
                // Percent of channels done, by integer division: with 3 channels this gives 33, 66
                // and 100.
                progress?.Invoke((n + 1) * 100 / listChl.Count);
            }
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
            return true;
        }

        private static void WriteRow(IRow row, string chlName, string barcode, uint testID, string startTime, object[] values)
        {
            row.CreateCell(0).SetCellValue(chlName);
            row.CreateCell(1).SetCellValue(barcode ?? "");
            row.CreateCell(2).SetCellValue(testID);
            row.CreateCell(3).SetCellValue(startTime ?? "");
            for (int i = 0; i < values.Length; i++)
            {
                // Only doubles become numeric cells; the step type and any other value are written
                // as strings, which is why ReadStepEnds casts the step number to double.
                if (values[i] is double)
                {
                    // Step values start at column 4, after the channel, barcode, test ID and start
                    // time.
                    row.CreateCell(4 + i).SetCellValue((double)values[i]);
                }
                else
                {
                    row.CreateCell(4 + i).SetCellValue(Convert.ToString(values[i]));
                }
            }
        }

        /// <summary>
        /// The last record of each step of the data file (a step ends where the next record has
        /// another step number or step change count): step number, step type, time, voltage,
        /// current, charge/discharge capacity and energy.
        /// </summary>
        private static List<object[]> ReadStepEnds(string ndcPath, Unit.UnitIndex uTime, Unit.UnitIndex uVolt, Unit.UnitIndex uCurr, Unit.UnitIndex uCap, Unit.UnitIndex uEng)
        {
            List<object[]> list = new List<object[]>();
            NdcFile ndc = new NdcFile();
            try
            {
                ndc.FilePathMain = ndcPath;
                // A blank path or a file that fails to open gives an empty list, which Export
                // turns into a head-only row.
                if (string.IsNullOrWhiteSpace(ndcPath) || !ndc.OpenFile(true))
                {
                    return list;
                }
                uint count = ndc.DataCount(0, 0, 0, 0);
                object[] last = null;
                uint lastStep = 0;
                byte lastChg = 0;
                for (uint seq = 1; seq <= count; seq++)
                {
                    // A failed seek ends the read, and the steps found so far are kept.
                    if (!ndc.Seek(0, seq, 0, 0))
                    {
                        break;
                    }
                    // Records with step numbers 1, 1, 2, 2, 2 give the second and the fifth
                    // record. The same step number with a new change count, such as a step entered
                    // again in a loop, also starts a new row.
                    if (last != null && (ndc.StepID() != lastStep || ndc.StepChgCount() != lastChg))
                    {
                        list.Add(last);
                    }
                    lastStep = ndc.StepID();
                    lastChg = ndc.StepChgCount();
                    last = new object[] {
                        (double)lastStep, StepType.Text((StepType.type)ndc.StepType()),
                        ndc.TestTime(uTime), ndc.Volt(uVolt), ndc.Curr(uCurr),
                        ndc.CCap(uCap), ndc.DCap(uCap), ndc.CEng(uEng), ndc.DEng(uEng) };
                }
                // The last step has no following record to close it, so it is added after the
                // loop.
                if (last != null)
                {
                    list.Add(last);
                }
            }
            finally
            {
                // The file is closed in every case, including when opening failed or reading
                // threw.
                ndc.CloseFile();
            }
            return list;
        }

        private void InitializeComponent()
        {
            this.listBoxChl = new System.Windows.Forms.ListBox();
            this.lblDir = new System.Windows.Forms.Label();
            this.txtDir = new System.Windows.Forms.TextBox();
            this.btnDir = new System.Windows.Forms.Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnExport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxChl
            // 
            this.listBoxChl.Location = new System.Drawing.Point(12, 12);
            this.listBoxChl.Name = "listBoxChl";
            this.listBoxChl.Size = new System.Drawing.Size(460, 160);
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new System.Drawing.Point(12, 186);
            this.lblDir.Name = "lblDir";
            // 
            // txtDir
            // 
            this.txtDir.Location = new System.Drawing.Point(90, 182);
            this.txtDir.Name = "txtDir";
            this.txtDir.Size = new System.Drawing.Size(340, 21);
            // 
            // btnDir
            // 
            this.btnDir.Location = new System.Drawing.Point(436, 181);
            this.btnDir.Name = "btnDir";
            this.btnDir.Size = new System.Drawing.Size(36, 23);
            this.btnDir.Text = "...";
            this.btnDir.Click += new System.EventHandler(this.btnDir_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(12, 216);
            this.lblFileName.Name = "lblFileName";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(90, 212);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(340, 21);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 246);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(370, 23);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(397, 246);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // GFReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 281);
            this.Controls.Add(this.listBoxChl);
            this.Controls.Add(this.lblDir);
            this.Controls.Add(this.txtDir);
            this.Controls.Add(this.btnDir);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "GFReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
