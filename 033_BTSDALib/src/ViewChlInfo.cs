/*
 * Shows one channel's test in a form the caller fills through its properties before showing it. On
 * Load, the particulars grid is filled and the step list panel is set up read-only. Steps arrive
 * either through SetStep before the form opens, or later through RefreshDisplayStep from another
 * thread, which hands them to the UI thread. Opening a sub step makes a nested copy of this form
 * through OnSubStep, which passes on the rest of the running-step path. Closing stores the window
 * state and size for the next form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;
using Steps;
using Resource = Common.Resource.Resource;

namespace BTSDALib
{
    /// <summary>
    /// A channel's information (the channel menu's and the history list's "channel info"): the
    /// test's particulars (device, channel, test ID, barcode, SN, formation and step name, start
    /// time, current step), the versions and serial numbers of the device in the head panel
    /// (StepHeadPanel: the client's version and SN requests name it, and their replies fill it),
    /// and the test's steps, read only. The steps may be saved as a step file when EnableSaveStep
    /// allows it. The step's files are downloaded after the form is made (RefreshDisplayStep).
    /// </summary>
    public class ViewChlInfo : Form, IStepDownloadStepGuidFile, ISubStep
    {
        /// <summary>
        /// All fields start as empty objects rather than null, so Load and the save button work
        /// when the caller sets nothing.
        /// </summary>
        private DevType.type _devType;
        private SysConfigParam _sysConfig = new SysConfigParam();
        private Channel _chl = new Channel();
        private Step _step = new Step();
        private List<int> _listCurrStepID = new List<int>();

        private StepHead stepHeadPanel;
        private DataGridView dataGridViewInfo;
        private StepListPanel stepListPanel;
        private Panel panelBottom;
        private Button btnSaveStep;
        private Button btnClose;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colValue;

        public DevType.type DeviceType { get { return _devType; } set { _devType = value; } }

        public uint TestID { get; set; }

        public SysConfigParam SysConfig { get { return _sysConfig; } set { _sysConfig = value; } }

        public Channel Chl { get { return _chl; } set { _chl = value; } }

        public string SN { get; set; } = "";

        public string FormationName { get; set; } = "";

        public string StepName { get; set; } = "";

        public string StartTime { get; set; } = "";

        public string Barcode { get; set; } = "";

        /// <summary>
        /// The running step's path: the top-level step first, then its sub steps.
        /// </summary>
        public List<int> ListCurrStepID { get { return _listCurrStepID; } set { _listCurrStepID = value; } }

        /// <summary>
        /// The running step, used when ListCurrStepID is empty.
        /// </summary>
        public int CurrStepID { get; set; }

        /// <summary>
        /// The client's name and version, shown with the test's particulars.
        /// </summary>
        public string ClientVersion { get; set; } = "";

        /// <summary>
        /// The version a saved step file records.
        /// </summary>
        public string Version { get; set; } = "";

        /// <summary>
        /// The head panel the version and SN replies go to.
        /// </summary>
        public StepHead StepHeadPanel { get { return stepHeadPanel; } }

        /// <summary>
        /// Backed by the button itself, so it can only be set after InitializeComponent has run,
        /// and forms opened for sub steps turn it off.
        /// </summary>
        public bool EnableSaveStep
        {
            get { return btnSaveStep.Enabled; }
            set { btnSaveStep.Enabled = value; }
        }

        public ViewChlInfo()
        {
            // Must come first, because setting the icon and the language texts touches the
            // controls it creates.
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// The history list's info column: the barcode-source mark of a test remark as readable
        /// text (as the remark view shows it).
        /// </summary>
        public static string SplitInfoGetBarCodeSrc(string strInfo)
        {
            return ViewRemark.SplitInfoGetBarCodeSrc(strInfo);
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.ChlInfo;
            btnSaveStep.Text = Resource.save;
            btnClose.Text = Resource.close;
        }

        /// <summary>
        /// The steps to show; an empty list leaves the shown steps as they are.
        /// </summary>
        public void SetStep(Step step)
        {
            // A null or empty step is ignored and the previous _step stays, so an empty download
            // never clears the steps already shown.
            if (step == null || step.ListStep.Count == 0)
            {
                return;
            }
            _step = step;
            stepListPanel.RateMode = step.RateMode;
            // The current range comes from the channel, so Chl must be set before this call, as
            // OnSubStep does.
            stepListPanel.CurrRange = _chl.ChgCurrRange;
            stepListPanel.DeviceType = _devType;
            stepListPanel.SysConfig(_sysConfig);
            stepListPanel.ParentWnd(this);
            stepListPanel.MultCap = step.MultCap;
            stepListPanel.SpecificCap = step.SpecificCap;
            stepListPanel.BatteryMass = step.BatteryMass;
            stepListPanel.StepList = step.ListStep;
            stepListPanel.SetListDbc(step.ListDbc);
            stepListPanel.SetCustomVarGroup(step.CusVarGroup);
            stepListPanel.SetSmbus(step.Smbus);
        }

        private void ViewChlInfo_Load(object sender, EventArgs e)
        {
            FillInfo();
            stepListPanel.SysConfig(_sysConfig);
            stepListPanel.ParentWnd(this);
            stepListPanel.CurrRange = _chl.ChgCurrRange;
            stepListPanel.DeviceType = _devType;
            stepListPanel.StepList = _step.ListStep;
            // Only the top-level step is marked here: for the path [3,2], step 3 is highlighted,
            // and sub step 2 is marked in the form OnSubStep opens for step 3.
            stepListPanel.CurrStepID = _listCurrStepID.Count > 0 ? _listCurrStepID[0] : CurrStepID;
            // The head is built, any selection cleared and the panel disabled, which keeps the
            // steps read only.
            stepListPanel.InitListHead();
            stepListPanel.ClearSelect();
            stepListPanel.SetUnEnable();
        }

        private void FillInfo()
        {
            // Cleared first, so filling the grid again never duplicates rows.
            dataGridViewInfo.Rows.Clear();
            AddInfo(Resource.devType, DevType.Text(_devType));
            // The channel is shown as device-unit-channel, for example 1-2-5.
            AddInfo(Resource.chl, string.Format("{0}-{1}-{2}", _chl.DevID, _chl.UnitIDDisplay, _chl.ChlIDDisplay));
            AddInfo(Resource.testID, TestID.ToString());
            AddInfo(Resource.barcode, Barcode);
            AddInfo(Resource.batterySn, SN);
            AddInfo(Resource.FormationName, FormationName);
            AddInfo(Resource.stepName, StepName);
            AddInfo(Resource.StartTime, StartTime);
            AddInfo(Resource.currStepID, CurrStepText());
            AddInfo(Resource.ClientVersion, ClientVersion);
        }

        /// <summary>
        /// The running step and its sub steps, joined with "-" (3-2 is sub step 2 of step 3).
        /// </summary>
        private string CurrStepText()
        {
            // With no path, the single CurrStepID is shown, which is 0 if the caller never set it.
            if (_listCurrStepID.Count == 0)
            {
                return CurrStepID.ToString();
            }
            return string.Join("-", _listCurrStepID);
        }

        private void AddInfo(string name, string value)
        {
            // A null value becomes an empty cell.
            dataGridViewInfo.Rows.Add(name, value ?? "");
        }

        private void btnSaveStep_Click(object sender, EventArgs e)
        {
            // With no steps to save, the click does nothing and no dialog opens.
            if (_step.ListStep.Count == 0)
            {
                return;
            }
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "*.xml|*.xml";
            dlg.Title = Resource.save;
            // The suggested name is StepName when it has non-blank text, otherwise the step's file
            // name, otherwise empty; the extension is dropped so that the dialog adds .xml, so
            // "Cycle.xml" is suggested as "Cycle".
            string name = Path.GetFileNameWithoutExtension(string.IsNullOrWhiteSpace(StepName) ? _step.StepFileName ?? "" : StepName);
            dlg.FileName = name;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // On failure, XmlStep.ErrCode is shown after the message; on success, nothing is
            // shown.
            if (!XmlStep.SaveStepFile(dlg.FileName, _step, Version, _chl.ChgCurrRange))
            {
                MessageBox.Show(Resource.saveStepFileFailed + ":" + XmlStep.ErrCode);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ViewChlInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The callers open the next one in the state and size this one closes with.
            BTSAuto.Write("ChlInfoWndState", ((int)WindowState).ToString());
            // The size is stored only in the Normal state, because a maximized or minimized size
            // is not the size to restore.
            if (WindowState == FormWindowState.Normal)
            {
                BTSAuto.WriteSize("ChlInfoWndSize", Size);
            }
        }

        public void RefreshDisplayStep(object step)
        {
            // Objects of any other type are ignored.
            if (step is Step)
            {
                try
                {
                    // Invoke needs a live window handle; it blocks the calling thread until the UI
                    // thread has run the update, and any exception, such as the form closing in
                    // between, is logged instead of reaching the downloader.
                    if (!this.IsDisposed && this.IsHandleCreated)
                    {
                        this.Invoke(new Action<Step>(OnRefreshDisplayStep), step);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            }
        }

        private void OnRefreshDisplayStep(Step step)
        {
            // InitListHead runs even when SetStep ignored an empty step, so the head is rebuilt
            // either way.
            SetStep(step);
            stepListPanel.InitListHead();
        }

        /// <summary>
        /// A sub step (a step holding steps) opens in a form of its own, placed 30 px lower.
        /// </summary>
        public DialogResult OnSubStep(ref Step subStep, int nCurrStepID)
        {
            ViewChlInfo frm = new ViewChlInfo();
            frm.StartPosition = FormStartPosition.Manual;
            // In the Normal state the child sits 30 px lower and is 30 px shorter, so its bottom
            // edge lines up with the parent's: with Top 100 and Height 500, the child gets Top 130
            // and Height 470, and both end at 600.
            frm.WindowState = WindowState;
            if (WindowState == FormWindowState.Normal)
            {
                frm.Top = Top + 30;
                frm.Left = Left;
                frm.Size = new Size(Width, Height - 30);
            }
            frm.DeviceType = DeviceType;
            frm.SysConfig = _sysConfig;
            frm.Chl = _chl;
            frm.TestID = TestID;
            frm.SN = SN;
            frm.FormationName = FormationName;
            frm.StepName = StepName;
            frm.StartTime = StartTime;
            frm.Barcode = Barcode;
            frm.ClientVersion = ClientVersion;
            frm.Version = Version;
            // Only the top-level form can save steps.
            frm.EnableSaveStep = false;
            // The path is passed down only when the opened step is the running one: with [3,2,1],
            // opening step 3 gives the child [2,1], while opening step 4 gives it an empty path.
            if (_listCurrStepID.Count > 0 && nCurrStepID == _listCurrStepID[0])
            {
                for (int i = 1; i < _listCurrStepID.Count; i++)
                {
                    frm.ListCurrStepID.Add(_listCurrStepID[i]);
                }
            }
            frm.SetStep(subStep);
            // The form is modal; subStep is only read here and is handed back unchanged.
            return frm.ShowDialog();
        }

        /// <summary>
        /// Docked controls are laid out from the last one added to the first, so the head takes the
        /// top, then the buttons the bottom, then the grid the left, and the step list fills what
        /// is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.stepHeadPanel = new Steps.StepHead();
            this.dataGridViewInfo = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stepListPanel = new Steps.StepListPanel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnSaveStep = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInfo)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // stepHeadPanel
            // 
            this.stepHeadPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.stepHeadPanel.Name = "stepHeadPanel";
            this.stepHeadPanel.Height = 48;
            // 
            // dataGridViewInfo
            // 
            this.dataGridViewInfo.AllowUserToAddRows = false;
            this.dataGridViewInfo.AllowUserToDeleteRows = false;
            this.dataGridViewInfo.AllowUserToResizeRows = false;
            this.dataGridViewInfo.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewInfo.ColumnHeadersVisible = false;
            this.dataGridViewInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colValue});
            this.dataGridViewInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGridViewInfo.Name = "dataGridViewInfo";
            this.dataGridViewInfo.ReadOnly = true;
            this.dataGridViewInfo.RowHeadersVisible = false;
            this.dataGridViewInfo.Width = 300;
            // 
            // colName
            // 
            this.colName.Name = "colName";
            this.colName.Width = 110;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.Name = "colValue";
            // 
            // stepListPanel
            // 
            this.stepListPanel.BackColor = System.Drawing.Color.White;
            this.stepListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepListPanel.Name = "stepListPanel";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnSaveStep);
            this.panelBottom.Controls.Add(this.btnClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Height = 36;
            this.panelBottom.Name = "panelBottom";
            // 
            // btnSaveStep
            // 
            this.btnSaveStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveStep.Location = new System.Drawing.Point(716, 6);
            this.btnSaveStep.Name = "btnSaveStep";
            this.btnSaveStep.Size = new System.Drawing.Size(75, 23);
            this.btnSaveStep.Click += new System.EventHandler(this.btnSaveStep_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(797, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ViewChlInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 520);
            this.Controls.Add(this.stepListPanel);
            this.Controls.Add(this.dataGridViewInfo);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.stepHeadPanel);
            this.MinimumSize = new System.Drawing.Size(800, 438);
            this.Name = "ViewChlInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewChlInfo_FormClosing);
            this.Load += new System.EventHandler(this.ViewChlInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInfo)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
