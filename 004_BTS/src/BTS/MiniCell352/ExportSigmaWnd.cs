/*
 * Collects battery test records from a MySQL server by test name, by device, unit and channel
 * within a time window, or by one or more barcodes, then reads each record's NDC data file and
 * writes per-step Sigma and Mean of a resistance value to a CSV file. The Export button starts a
 * background thread that runs Export, which fills a list of ExportDataInfo through TestNameExport,
 * ChannelExport or BarcodeExport and hands it to ExportSigmaData. The query methods read controls
 * through Invoke and show their own error boxes, while ShowProgress and HideProgress bracket the
 * whole run. The caller must assign ClientBts before an export, because every query reads the
 * server address and version from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Data;
using System.Runtime.InteropServices;
using CommonCtrl;
using Network;
using Common;

namespace BTS.MiniCell352
{
    public partial class ExportSigmaWnd : Form
    {
        /// <summary>
        /// Source of SvrIP and SvrVersion for every query. Load touches it only when DevID is
        /// non-zero; the three query methods always do, and an exception from a missing client ends
        /// in their catch blocks and the log.
        /// </summary>
        private Client _client;
        public Client ClientBts
        {
            set { _client = value; }
        }

        /// <summary>
        /// Zero makes ExportSigmaWnd_Load skip the test-name prefill. Otherwise it is combined with
        /// DevType through MakeDevUid to build the dev_uid filter.
        /// </summary>
        private ushort _devID = 0;
        public ushort DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }

        /// <summary>
        /// Unit filter for the Load prefill query only; channel export takes its unit from the text
        /// box instead.
        /// </summary>
        private byte _unitID = 0;
        public byte UnitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }

        /// <summary>
        /// Cast to byte, this value has three uses: building dev_uid with MakeDevUid, recovering
        /// the device ID from a fetched dev_uid as dev_uid modulo this byte, and picking the
        /// current scale in ExportSigmaData through GetCurrScale.
        /// </summary>
        private DevType.type _devType = Common.DevType.type.MiniCell352;
        public DevType.type DevType
        {
            get { return _devType; }
            set { _devType = value; }
        }

        /// <summary>
        /// Target directory; ExportSigmaData creates it when missing and refuses a blank value. A
        /// run by test name "T1" finishing at 14:05:09 writes T1-140509.csv inside it.
        /// </summary>
        private string _exportPath = "D:\\backupdata";
        public string ExportPath
        {
            set { _exportPath = value; }
        }

        /// <summary>
        /// Base name for the CSV in barcode-file mode. btnBarcodeDir_Click sets it to the picked
        /// file name without its last four characters.
        /// </summary>
        string _BarcodeFileName = string.Empty;
        public string BarcodeFileName
        {
            get { return _BarcodeFileName; }
            set { _BarcodeFileName = value; }
        }

        /// <summary>
        /// Written by the rdoAll and rdoSpecialStep handlers. When false, TestNameExport demands a
        /// step number and returns it through nStep; the other modes never read it.
        /// </summary>
        bool _bAllStepCnt = true;

        /// <summary>
        /// Threshold compared with the last record's voltage after dividing the raw value by 10000.
        /// It applies only when NoExportDataChannel is true and the start mode is FIVE,
        /// FIVE_WARM_TEST or FIVE_DCIR.
        /// </summary>
        private double _NoExportDataVoltage = 3.6;
        public double NoExportDataVoltage
        {
            get { return _NoExportDataVoltage; }
            set { _NoExportDataVoltage = value; }
        }

        /// <summary>
        /// Gate for the voltage check; false exports every channel that passes the work-type check.
        /// </summary>
        private bool _NoExportDataChannel = false;
        public bool NoExportDataChannel
        {
            get { return _NoExportDataChannel; }
            set { _NoExportDataChannel = value; }
        }

        /// <summary>
        /// Only compared against the three FIVE start modes in ExportSigmaData; any other value
        /// turns the voltage-based skip off.
        /// </summary>
        private Common.SystemSet.StartMode _startMode;
        public Common.SystemSet.StartMode StartModee
        {
            get { return _startMode; }
            set { _startMode = value; }
        }
        /// <summary>
        /// Keeps the designer state: test-name mode checked and, because InitAllEnable is not
        /// called, all three group boxes enabled.
        /// </summary>
        public ExportSigmaWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selects the export mode the dialog opens in. Setting a radio button's Checked raises
        /// CheckedChanged only when the value changes; test-name mode is already checked by the
        /// designer, so its handler does not run and the group box has to be enabled here. For
        /// channel mode the date pickers are disabled because the designer checks the recent-days
        /// option, and for barcode mode the file controls are disabled because single-barcode entry
        /// is the designer default. A value outside the three cases keeps the designer state.
        /// </summary>
        public ExportSigmaWnd(SigmaType strType)
        {
            InitializeComponent();

            switch(strType)
            {
                case SigmaType.TestNameExport:
                    InitAllEnable();
                    radioButtonTestNameExport.Checked = true;
                    groupBoxTestNameExport.Enabled = true;
                    break;
                case SigmaType.ChannelExport:
                    InitAllEnable();
                    radioButtonChannelExport.Checked = true;                   
                    groupBoxChannelExport.Enabled = true;
                    dateTimePickerFrom.Enabled = false;
                    dateTimePickerTo.Enabled = false;
                    break;
                case SigmaType.BarcodeExport:
                    InitAllEnable();
                    radioButtonBarcodeExport.Checked = true;
                    groupBoxBarcodeExport.Enabled = true;
                    txtBarcodeDir.Enabled = false;
                    btnBarcodeDir.Enabled = false;
                    break;
            }
        }

        public DateTime StartTime
        {
            get
            {
                // Recent-days mode counts back from now and truncates to midnight. With 3 days
                // chosen in the afternoon, the result is 00:00:00 three calendar days earlier.
                if (radioButtonLast.Checked)
                {
                    // The numeric control limits the value to 1 through 1000. Negating the uint
                    // promotes it to long, so AddDays receives a negative count.
                    uint day = (uint)numericUpDownDay.Value;

                    DateTime fromDateTime = DateTime.Now.AddDays(-day);

                    DateTime dateTime = new DateTime(fromDateTime.Year, fromDateTime.Month, fromDateTime.Day, 0, 0, 0);

                    return dateTime;
                }
                else
                {
                    // Range mode keeps only the date part of the From picker, so the window starts
                    // at its midnight.
                    DateTime dateTime = new DateTime(dateTimePickerFrom.Value.Year, dateTimePickerFrom.Value.Month, dateTimePickerFrom.Value.Day, 0, 0, 0);

                    return dateTime;
                }
            }
        }

        /// <summary>
        /// Pairs with StartTime: in recent-days mode the window ends now; in range mode it ends at
        /// 23:59:59 of the To date, so the last day is fully included.
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                if (radioButtonLast.Checked)
                {
                    return DateTime.Now;
                }
                else
                {
                    DateTime dateTime = new DateTime(dateTimePickerTo.Value.Year, dateTimePickerTo.Value.Month, dateTimePickerTo.Value.Day, 23, 59, 59);

                    return dateTime;
                }
            }
        }

        /// <summary>
        /// Runs on both checking and unchecking because it does not look at Checked;
        /// rdoAll_CheckedChanged behaves the same, so the final state is what the later of the two
        /// handlers writes.
        /// </summary>
        private void rdoSpecialStep_CheckedChanged(object sender, EventArgs e)
        {
            limitTxtStepCnt.Enabled = true;
            _bAllStepCnt = false;
        }

        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the box keeps an old step number from coming back when the specific-step
            // option is chosen again.
            limitTxtStepCnt.Text = string.Empty;

            limitTxtStepCnt.Enabled = false;

            _bAllStepCnt = true;
        }

        /// <summary>
        /// Runs Export off the UI thread so the dialog stays responsive while queries and file
        /// reads run; IsBackground lets the process exit without waiting for it. The button is
        /// disabled by ShowProgress inside Export, not here.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            System.Threading.Thread thread;

            thread = new System.Threading.Thread(Export);

            thread.IsBackground = true;

            thread.Start();
        }

        private void Export()
        {
            try
            {
                // Stays 0, meaning all steps, unless TestNameExport parses a step number; the
                // other modes cannot set it.
                int nStep = 0;

                ShowProgress();

                List<ExportDataInfo> lstExport = new List<ExportDataInfo>();

                // Each mode method shows its own message and returns false on bad input or no
                // match; the finally block still hides the progress ring in that case.
                if (this.radioButtonTestNameExport.Checked) //选中化成名导出
                {
                    if (!TestNameExport(lstExport, ref nStep))
                    {
                        return;
                    }
                }
                else if (radioButtonChannelExport.Checked) //选中通道数导出
                {
                    if (!ChannelExport(lstExport))
                    {
                        return;
                    }
                }
                else if (radioButtonBarcodeExport.Checked) //选择条码文件导出
                {
                    if (!BarcodeExport(lstExport))
                    {
                        return;
                    }
                }

                // If no mode button is checked, the list stays empty and ExportSigmaData logs the
                // empty case and reports failure.
                if (ExportSigmaData(lstExport, nStep))
                {
                    MessageBox.Show("导出成功", "导出");
                }
                else
                {
                    MessageBox.Show("导出失败", "导出");
                }
            }
            catch (Exception ex)
            {
                // Unexpected exceptions are only logged, so the user sees nothing beyond the
                // progress ring disappearing.
                Common.LogFile.LogErr(ex.ToString());
            }
            finally
            {
                HideProgress();
            }
        }

        /// <summary>
        /// Prefills the test name with the newest test on this device and unit. Servers with
        /// SvrVersion below 2048 keep the name in test_note joined to h_test; newer ones hold it in
        /// a single test table. ORDER BY start_time DESC LIMIT 1 keeps only the most recent row,
        /// and an empty result or an error leaves the text box as it was.
        /// </summary>
        private void ExportSigmaWnd_Load(object sender, EventArgs e)
        {
            try
            {
                string strSql = string.Empty;
                if (DevID != 0)
                {
                    if ((int)_client.SvrVersion < 2048)
                    {
                        strSql = "SELECT b.test_name FROM h_test a JOIN test_note b ON a.dev_uid = b.dev_uid "
                       + " AND a.test_id = b.test_id AND a.unit_id = b.unit_id AND a.chl_id = b.chl_id "
                       + " WHERE a.dev_uid = " + Common.ValueValidate.MakeDevUid((byte)DevType, DevID)
                       + " AND a.unit_id = " + UnitID
                       + " ORDER BY a.start_time DESC LIMIT 1";
                    }
                    else
                    {
                        strSql = "SELECT test_name FROM test WHERE dev_uid = "
                       + Common.ValueValidate.MakeDevUid((byte)DevType, DevID)
                       + " AND unit_id = " + UnitID
                       + " ORDER BY start_time DESC LIMIT 1";
                    }
                    DataView dv = Common.MySqlHelper.Execute(_client.SvrIP, strSql);
                    if (dv.Count > 0)
                    {
                        txtTestName.Text = Common.Sql.ParseStr(dv, 0, "test_name");
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Turns the gathered records into the CSV. For each record it opens the NDC file, skips
        /// channels whose final record has work type COM or PRO or, when enabled, a low final
        /// voltage in the FIVE modes, then walks every record to build a list of resistance values
        /// per renumbered step. Each stored step becomes one CSV row with population standard
        /// deviation and mean. The file is saved only after all records are processed, so an
        /// exception anywhere returns false and writes nothing.
        /// </summary>
        private bool ExportSigmaData(List<ExportDataInfo> lstData, int nStep)
        {
            try
            {
                // An empty list arrives here only when no mode is selected; the query methods
                // return false themselves when they find nothing.
                if (lstData.Count <= 0)
                {
                    Common.LogFile.LogErr("无数据可导出");
                    return false;
                }

                if (string.IsNullOrWhiteSpace(_exportPath))
                {
                    MessageBox.Show("导出路径未设置！", "导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                DirectoryInfo dir = new DirectoryInfo(_exportPath);
                dir.Create();

                // Channel mode uses the text boxes as typed, so "01" stays "01" in the name;
                // single-barcode mode uses the barcode of the first record after ChangeBarcode.
                string strFilename = string.Empty;
                if(radioButtonTestNameExport.Checked)
                {
                    strFilename = txtTestName.Text;
                }
                else if(radioButtonChannelExport.Checked)
                {
                    strFilename = string.Format("{0}_{1}_{2}", txtDevID.Text, txtUnitID.Text, txtChlID.Text);
                }
                else if(radioButtonBarcodeExport.Checked)
                {
                    if (radioButtonBarcodeFile.Checked)
                    {
                        strFilename = BarcodeFileName;
                    }
                    else if(radioButtonBarcode.Checked)
                    {
                        strFilename = lstData[0].strBarcode;
                    }
                }

                CsvStreamWriter csvWriter = new CsvStreamWriter(
                    _exportPath + string.Format("\\{0}-{1:D2}{2:D2}{3:D2}.csv", strFilename,
                    DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second));

                // Row 1 holds the headers; data rows start at row 2 and use the same seven
                // columns.
                int nCol = 1;
                csvWriter[1, nCol++] = "设备号";
                csvWriter[1, nCol++] = "单元号";
                csvWriter[1, nCol++] = "通道号";
                csvWriter[1, nCol++] = "电池条码";
                csvWriter[1, nCol++] = "Sigma(mΩ)";
                csvWriter[1, nCol++] = "Mean(mΩ)";
                csvWriter[1, nCol++] = "步次";

                // Running data row counter across all records, so rows from consecutive cells
                // follow each other without gaps.
                int nExportIndex = 0;

                foreach (ExportDataInfo info in lstData)
                {
                    using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
                    {
                        ndc.FilePathMain = info.NdcPath;

                        // A file that cannot be opened only skips that record, so a partial CSV
                        // can still be reported as success.
                        if (!ndc.OpenFile(true))
                        {
                            Common.LogFile.LogErr(string.Format("通道{0}-{1}-{2}，打开NDC文件失败，路径：{3}", info.sDevID, info.btUnitID, info.nChlID, info.NdcPath));

                            continue;
                        }
                        // With zero records the checks below are skipped and no step is stored, so
                        // the record adds no rows.
                        uint nCount = ndc.DataCount(0, 0, 0, 0);

                        if (nCount > 0)
                        {
                            // Positions on the last record so the work-type and voltage checks
                            // read the channel's final state.
                            ndc.Seek(0, nCount, 0, 0);
                            if (WorkType.ToType(ndc.WorkType()) == WorkType.type.COM
                                    || WorkType.ToType(ndc.WorkType()) == WorkType.type.PRO)
                            {
                                LogFile.LogHit(string.Format("通道{0}-{1}-{2}保护", info.sDevID, info.btUnitID, info.nChlID));

                                continue;
                            }

                            if (NoExportDataChannel)    //是否有不导出的通道
                            {
                                // Example: a raw voltage of 35000 gives 3.5, which is at or below
                                // the default 3.6 and skips the channel in the three FIVE modes;
                                // outside those modes the channel is still exported.
                                if (Math.Abs(ndc.Volt() / 10000.0) <= _NoExportDataVoltage)   //当前电压小于等于设定值认为没有正常化成结束
                                {
                                    if (_startMode == SystemSet.StartMode.FIVE || _startMode == SystemSet.StartMode.FIVE_WARM_TEST
                                        || _startMode == SystemSet.StartMode.FIVE_DCIR)   //先充后搁模式
                                    {
                                        LogFile.LogHit(string.Format("通道{0}-{1}-{2}最后一条数据电压:{3} < {4}", info.sDevID, info.btUnitID, info.nChlID, ndc.Volt(), _NoExportDataVoltage));

                                        continue;
                                    }
                                }
                            }
                        }

                        // Per-record accumulators: fMean sums the resistance values of the current
                        // step, listIR keeps them for the deviation, and listAll maps each
                        // renumbered step to its sum and list.
                        double fMean = 0;
                        double dScale = 10;

                        // byStepIDTrue is the renumbered step being collected, with zero meaning
                        // none yet; btGroup counts jump steps seen so far and is subtracted from
                        // each step ID.
                        byte byStepIDTrue = 0;
                        uint nStepID = 0;
                        byte btGroup = 0;
                        List<uint> listNoExportData = new List<uint>();

                        Dictionary<byte, SigmaAndMean> listAll = new Dictionary<byte, SigmaAndMean>();

                        List<double> listIR = new List<double>();
                        for (uint i = 0; i < nCount; i++)
                        {
                            // The same record index is read through Seek with first argument 0 and
                            // then 1, and the two clones supply the two voltages whose difference
                            // gives the resistance.
                            ndc.Seek(0, i + 1, 0, 0);
                            Common.Ndc.NdcFile ndcTemp = ndc.CloneCurrData();

                            ndc.Seek(1, i + 1, 0, 0);
                            Common.Ndc.NdcFile ndcLast = ndc.CloneCurrData();

                            // Records that fail IsOK are listed for the log and contribute
                            // nothing, while the open step stays open.
                            if (!ndcTemp.IsOK() || !ndcLast.IsOK()) //数据错误
                            {
                                listNoExportData.Add(i + 1);

                                continue;
                            }

                            // Jump steps yield no values; each new jump step ID bumps btGroup so
                            // later step numbers close the gap. Steps 1, 2 (jump) and 3 are
                            // exported as steps 1 and 2.
                            if (ndcTemp.StepType() == (byte)Common.StepType.type.JUMP)
                            {
                                if (nStepID != ndcTemp.StepID())
                                {
                                    nStepID = ndcTemp.StepID();
                                    btGroup++;
                                }

                                continue;
                            }

                            // The first non-jump record starts the first step.
                            byStepIDTrue = byStepIDTrue == 0 ? (byte)(ndcTemp.StepID() - btGroup) : byStepIDTrue;

                            // A change in renumbered step flushes the finished step into listAll
                            // and resets the accumulators. A renumbered ID that occurs again later
                            // overwrites its earlier entry.
                            if (byStepIDTrue != ndcTemp.StepID() - btGroup)
                            {
                                SigmaAndMean stuInfo;
                                stuInfo.Mean = fMean;
                                stuInfo.lstIR = listIR;
                                listAll[byStepIDTrue] = stuInfo;

                                listIR = new List<double>();
                                fMean = 0;//一步结算一次均值

                                byStepIDTrue = (byte)(ndcTemp.StepID() - btGroup);
                            }

                            // The scale depends on each record's current range, so it is fetched
                            // per record rather than once per file.
                            dScale = Common.Unit.GetCurrScale((float)ndcTemp.CurStepRange(), DevType);

                            // Records with near-zero current are skipped to avoid dividing by
                            // zero. Otherwise the value is |Va − Vb| / 10 / |I / scale| × 1000; a
                            // voltage difference of 500 and a scaled current of 2 give 500 / 10 /
                            // 2 × 1000 = 25000.
                            double dDdcir = ndcTemp.Curr() / dScale;
                            if(Math.Abs(dDdcir) > 0.0000001)
                            {
                                double dIR = Math.Abs((double)ndcTemp.Volt() - (double)ndcLast.Volt()) / 10.0 / Math.Abs(dDdcir) * 1000;

                                fMean += dIR;
                                listIR.Add(dIR);
                            }
                        }

                        #region 最后一条数据不符合正常情况
                        // The last step has no following step change to flush it, so the open
                        // step is stored here, also when the last record is a JUMP or fails IsOK.
                        if (byStepIDTrue != 0)
                        {
                            SigmaAndMean stuInfo;
                            stuInfo.Mean = fMean;
                            stuInfo.lstIR = listIR;
                            listAll[byStepIDTrue] = stuInfo;
                        }
                        #endregion

                        // Lists at most 30 missing record numbers joined by the separator, then
                        // "...", and trims the trailing separator. Records 4 and 9 missing produce
                        // "4、9".
                        if (listNoExportData.Count > 0)
                        {
                            string strList = string.Empty;
                            for (int j = 0; j < listNoExportData.Count; ++j)
                            {
                                if (j >= 30)
                                {
                                    strList += "...";
                                    break;
                                }

                                strList += string.Format("{0}、", listNoExportData[j]);
                            }

                            LogFile.LogErr(string.Format("数据{0}丢失", strList.TrimEnd(new char[] { '、' })));
                        }

                        // nCount is reused as a 1-based position among the stored steps. A
                        // non-zero nStep selects the entry at that position in enumeration order,
                        // not the entry whose key equals nStep; an nStep larger than the number of
                        // steps writes no row for this record.
                        nCount = 1; 
                        foreach (var v in listAll)
                        {
                            if (nStep != 0)
                            {
                                if (nCount != nStep)
                                {
                                    nCount++;
                                    continue;
                                }
                            }
                            double dEIR = 0;

                            // Sigma is the population standard deviation: values 10 and 12 give
                            // mean 11 and sqrt(((10−11)² + (12−11)²) / 2) = 1. A step with no
                            // values writes 0.000 for both.
                            int nIRCount = v.Value.lstIR.Count();
                            double dMean = 0;
                            if (nIRCount > 0)
                            {
                                double dTemp = 0;
                                dMean = v.Value.Mean / nIRCount;
                                foreach (double d in v.Value.lstIR)
                                {
                                    dTemp += Math.Pow(d - dMean, 2.0);
                                }
                                dEIR = Math.Sqrt(dTemp / nIRCount);
                            }

                            int i = 1;
                            csvWriter[nExportIndex + 2, i++] = info.sDevID.ToString();
                            csvWriter[nExportIndex + 2, i++] = info.btUnitID.ToString();
                            csvWriter[nExportIndex + 2, i++] = info.nChlID.ToString();
                            csvWriter[nExportIndex + 2, i++] = info.strBarcode;
                            csvWriter[nExportIndex + 2, i++] = dEIR.ToString("0.000");
                            csvWriter[nExportIndex + 2, i++] = dMean.ToString("0.000");
                            // The step column shows the renumbered step, not the raw step ID from
                            // the file.
                            csvWriter[nExportIndex + 2, i++] = v.Key.ToString();

                            nExportIndex++;
                            nCount++;
                        }
                    }
                }

                // Writing to disk happens only here; everything before fills the writer in memory.
                csvWriter.Save(false);

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// The three mode handlers share one pattern: reset through InitAllEnable, then enable
        /// their own group. They ignore Checked, so the handler of the button being unchecked also
        /// runs; the enabled group is the one set by the handler that runs last.
        /// </summary>
        private void radioButtonTestNameExport_CheckedChanged(object sender, EventArgs e)
        {
            InitAllEnable();
            this.groupBoxTestNameExport.Enabled = true;
        }

        private void radioButtonChennelExport_CheckedChanged(object sender, EventArgs e)
        {
            InitAllEnable();
            this.groupBoxChannelExport.Enabled = true;
        }

        private void radioButtonBarcodeExport_CheckedChanged(object sender, EventArgs e)
        {
            InitAllEnable();
            this.groupBoxBarcodeExport.Enabled = true;
        }

        /// <summary>
        /// Disables every direct child of the panel, the three mode buttons and three group boxes,
        /// then re-enables the buttons so a mode can always be chosen. Controls inside a disabled
        /// group box keep their own Enabled flags, which the sub-option handlers set.
        /// </summary>
        private void InitAllEnable()
        {
            foreach (Control c in groupPanelParameter.Controls)
            {
                c.Enabled = false;
            }

            this.radioButtonTestNameExport.Enabled = true;
            this.radioButtonChannelExport.Enabled = true;
            this.radioButtonBarcodeExport.Enabled = true;
        }

        /// <summary>
        /// Recent-days and range inputs are exclusive; only the active set is editable, matching
        /// how StartTime and EndTime choose their source.
        /// </summary>
        private void radioButtonLast_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownDay.Enabled = true;
            dateTimePickerFrom.Enabled = false;
            dateTimePickerTo.Enabled = false;
        }

        private void radioButtonFrom_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownDay.Enabled = false;
            dateTimePickerFrom.Enabled = true;
            dateTimePickerTo.Enabled = true;
        }

        /// <summary>
        /// Runs on the export thread, so control text is read through Invoke. Every early return
        /// re-enables the button, and HideProgress in Export's finally does so again. The step box
        /// accepts up to three digits, so nStep is 0 to 999, and entering 0 behaves like exporting
        /// all steps.
        /// </summary>
        private bool TestNameExport(List<ExportDataInfo> lstExport, ref int nStep)//化成名 导出sigma数据
        {
            try
            {
                string strTestNameText = (string)this.Invoke(new Func<string>(() => txtTestName.Text));
                string strStepCntText = (string)this.Invoke(new Func<string>(() => limitTxtStepCnt.Text));
                if (String.IsNullOrWhiteSpace(strTestNameText))
                {
                    MessageBox.Show("化成名不能为空！", "导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new Action(() => { btnExport.Enabled = true; }));
                    return false;
                }
                if (!_bAllStepCnt)
                {
                    if (String.IsNullOrWhiteSpace(strStepCntText))
                    {
                        MessageBox.Show("请输入要导出的步次！", "导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Invoke(new Action(() => { btnExport.Enabled = true; limitTxtStepCnt.Focus(); }));
                        return false;
                    }
                    nStep = int.Parse(strStepCntText);
                }
                string strSql = string.Empty;
                List<string> lstTable = new List<string>();

                // Servers below version 2048 keep history in one h_test table joined with
                // test_note and barcode_history; newer servers split it into tables named h_test
                // plus each suffix from GetAllTableName, each holding test_name and battery_code
                // directly.
                if ((int)_client.SvrVersion < 2048)
                {
                    lstTable.Add("h_test");
                }
                else
                {
                    List<string> lstTests = Common.MySql.GetAllTableName(_client.SvrIP);
                    foreach (string strTest in lstTests)
                    {
                        lstTable.Add("h_test" + strTest);
                    }
                }

                // The name is escaped before being concatenated into the SQL string.
                string strTestName = global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strTestNameText);

                bool bFind = false;
                // Tables are tried in order and the first one returning rows ends the search, so
                // matches in later tables are not collected.
                foreach (string strTableName in lstTable)
                {
                    if ((int)_client.SvrVersion < 2048)
                    {
                        strSql =
                                "SELECT c.battery_code,a.dev_uid,a.unit_id,a.chl_id, a.ndc_path "
                              + " FROM h_test a JOIN test_note b ON a.dev_uid = b.dev_uid "
                              + " AND a.test_id = b.test_id AND a.unit_id = b.unit_id AND a.chl_id = b.chl_id"
                              + " JOIN barcode_history c "
                              + " ON  a.dev_uid = c.dev_uid AND a.test_id = c.test_id AND a.unit_id = c.unit_id AND a.chl_id = c.chl_id "
                              + " WHERE b.test_name = '" + strTestName + "'";
                    }
                    else
                    {
                        strSql =
                                "SELECT battery_code,dev_uid,unit_id,chl_id, ndc_path "
                                 + " FROM " + strTableName + " WHERE test_name = '" + strTestName + "'";
                    }

                    DataView dv = MySqlHelper.Execute(_client.SvrIP, strSql);
                    if (dv.Count > 0)
                    {
                        bFind = true;
                        for (int i = 0; i < dv.Count; i++)
                        {
                            ExportDataInfo info;

                            int nDevUid = Common.Sql.ParseInt32(dv, i, "dev_uid");
                            // dev_uid modulo the device type byte gives the device ID written to
                            // the CSV.
                            info.sDevID = (ushort)(nDevUid % (byte)DevType);
                            info.btUnitID = Common.Sql.ParseByte(dv, i, "unit_id");
                            info.nChlID = Common.Sql.ParseInt32(dv, i, "chl_id");
                            info.strBarcode = Common.StrChg.ChangeBarcode(Common.Sql.ParseStr(dv, i, "battery_code"));
                            info.NdcPath = Common.Sql.ParseStr(dv, i, "ndc_path");

                            lstExport.Add(info);
                        }

                        break;
                    }
                }

                // Only the last SQL statement tried is logged.
                if (!bFind)
                {
                    MessageBox.Show("当前化成名查找不到测试数据！", "导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Common.LogFile.LogErr(string.Format("当前sql查询不到数据，sql:{0}", strSql));
                    this.Invoke(new Action(() => { btnExport.Enabled = true; }));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("TestNameExport函数异常消息:{0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Channel variant of the query: all three IDs are required, and the time window comes from
        /// recent-days or range mode.
        /// </summary>
        private bool ChannelExport(List<ExportDataInfo> lstExport)//通道号导出sigma数据
        {
            try
            {
                string strDevIDText = (string)this.Invoke(new Func<string>(() => txtDevID.Text));
                string strUnitIDText = (string)this.Invoke(new Func<string>(() => txtUnitID.Text));
                string strChlIDText = (string)this.Invoke(new Func<string>(() => txtChlID.Text));
                if (String.IsNullOrWhiteSpace(strDevIDText))
                {
                    MessageBox.Show("设备号不能为空！", "导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new Action(() => { btnExport.Enabled = true; }));
                    return false;
                }
                if (String.IsNullOrWhiteSpace(strUnitIDText))
                {
                    MessageBox.Show("单元号不能为空！", "导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new Action(() => { btnExport.Enabled = true; }));
                    return false;
                }
                if (String.IsNullOrWhiteSpace(strChlIDText))
                {
                    MessageBox.Show("通道号不能为空！", "导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new Action(() => { btnExport.Enabled = true; }));
                    return false;
                }
                // These locals hide the StartTime and EndTime properties. The query therefore uses
                // "now minus N days" for recent days, and the properties' midnight and 23:59:59
                // bounds for an explicit date range.
                DateTime StartTime = DateTime.MinValue;
                DateTime EndTime = DateTime.MinValue;
                // If neither date option is checked, both bounds stay at MinValue.
                if (radioButtonLast.Checked)
                {
                    uint day = (uint)numericUpDownDay.Value;
                    StartTime = DateTime.Now.AddDays(-day);
                    EndTime = DateTime.Now;
                }
                else if (radioButtonFrom.Checked)
                {
                    StartTime = this.StartTime;
                    EndTime = this.EndTime;
                }
                string strSql = string.Empty;

                List<string> lstTable = new List<string>();

                if ((int)_client.SvrVersion < 2048)
                {
                    lstTable.Add("h_test");
                }
                else
                {
                    List<string> lstTests = Common.MySql.GetAllTableName(_client.SvrIP);
                    foreach (string strTest in lstTests)
                    {
                        lstTable.Add("h_test" + strTest);
                    }
                }

                // Parsing and reformatting drops leading zeros, so "07" becomes 7. Non-numeric
                // text throws and is logged by the catch below.
                string strUnitID = int.Parse(strUnitIDText).ToString();
                string strChlID = int.Parse(strChlIDText).ToString();

                bool bFind = false;
                foreach (string strTableName in lstTable)
                {
                    if ((int)_client.SvrVersion < 2048)
                    {
                        strSql =
                                "SELECT c.battery_code,a.dev_uid,a.unit_id,a.chl_id, a.ndc_path "
                              + " FROM h_test a JOIN test_note b ON a.dev_uid = b.dev_uid "
                              + " AND a.test_id = b.test_id AND a.unit_id = b.unit_id AND a.chl_id = b.chl_id"
                              + " JOIN barcode_history c "
                              + " ON  a.dev_uid = c.dev_uid AND a.test_id = c.test_id AND a.unit_id = c.unit_id AND a.chl_id = c.chl_id "
                              + " WHERE a.dev_uid = '" + Common.ValueValidate.MakeDevUid((byte)DevType, int.Parse(strDevIDText)).ToString()
                              + "' and a.unit_id = " + strUnitID + " and a.chl_id = " + strChlID
                              + " and a.start_time > '" + StartTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and a.end_time < '" + EndTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    }
                    else
                    {
                        // start_time and end_time are compared strictly, so only tests that both
                        // started and ended inside the window are returned.
                        strSql =
                                "SELECT battery_code,dev_uid,unit_id,chl_id, ndc_path "
                                + " FROM " + strTableName + " WHERE dev_uid = '" + Common.ValueValidate.MakeDevUid((byte)DevType, int.Parse(strDevIDText)).ToString()
                                + "' and unit_id = " + strUnitID + " and chl_id = " + strChlID
                                + " and start_time > '" + StartTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and end_time < '" + EndTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    }
                    DataView dv = MySqlHelper.Execute(_client.SvrIP, strSql);

                    if (dv.Count > 0)
                    {
                        bFind = true;
                        for (int i = 0; i < dv.Count; i++)
                        {
                            ExportDataInfo info;

                            int nDevUid = Common.Sql.ParseInt32(dv, i, "dev_uid");
                            info.sDevID = (ushort)(nDevUid % (byte)DevType);
                            info.btUnitID = Common.Sql.ParseByte(dv, i, "unit_id");
                            info.nChlID = Common.Sql.ParseInt32(dv, i, "chl_id");
                            info.strBarcode = Common.StrChg.ChangeBarcode(Common.Sql.ParseStr(dv, i, "battery_code"));
                            info.NdcPath = Common.Sql.ParseStr(dv, i, "ndc_path");

                            lstExport.Add(info);
                        }

                        break;
                    }
                }

                if (!bFind)
                {
                    MessageBox.Show("当前通道号查找不到测试数据！", "导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Common.LogFile.LogErr(string.Format("当前sql查询不到数据，sql:{0}", strSql));
                    this.Invoke(new Action(() => { btnExport.Enabled = true; }));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("ChannelExport函数异常消息:{0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Invoke blocks until the UI thread applies the change, so the button is disabled before
        /// any query runs.
        /// </summary>
        void ShowProgress()
        {
            this.Invoke(new Action(() =>
            {
                btnExport.Enabled = false;
                ProgressExportSigma.IsRunning = true;
                ProgressExportSigma.Visible = true;
            }));
        }

        /// <summary>
        /// Re-enables the button for the next run; Refresh forces an immediate repaint after the
        /// ring is hidden.
        /// </summary>
        void HideProgress()
        {
            this.Invoke(new Action(() =>
            {
                btnExport.Enabled = true;
                ProgressExportSigma.Visible = false;
                ProgressExportSigma.IsRunning = false;
                this.Refresh();
            }));
        }

        /// <summary>
        /// Builds the barcode list from the text box or a text file, then queries each barcode in
        /// turn. Matching uses LIKE with wildcards on both sides, so one barcode can match several
        /// cells, and all rows from the first table with matches are added. One barcode with no
        /// match aborts the whole export and discards rows already gathered.
        /// </summary>
        private bool BarcodeExport(List<ExportDataInfo> lstExport)//条码导出sigma数据
        {
            try
            {
                List<string> lstBarcode = new List<string>();
                string strBarcodeText = (string)this.Invoke(new Func<string>(() => textBoxBarcode.Text));
                string strBarcodeDirText = (string)this.Invoke(new Func<string>(() => txtBarcodeDir.Text));
                if (radioButtonBarcode.Checked)
                {
                    if (String.IsNullOrWhiteSpace(strBarcodeText))
                    {
                        MessageBox.Show("电芯条码不能为空！", "导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Invoke(new Action(() => { btnExport.Enabled = true; }));
                        return false;
                    }
                    lstBarcode.Add(strBarcodeText);
                }
                else if (radioButtonBarcodeFile.Checked)
                {
                    if (String.IsNullOrWhiteSpace(strBarcodeDirText))
                    {
                        MessageBox.Show("条码文件路径不能为空！", "导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Invoke(new Action(() => { btnExport.Enabled = true; }));
                        return false;
                    }
                    
                    if (!File.Exists(strBarcodeDirText))
                    {
                        MessageBox.Show("条码文件路径无效！", "导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Invoke(new Action(() => { btnExport.Enabled = true; }));
                        return false;
                    }

                    LoadTxtBarcode(strBarcodeDirText, ref lstBarcode);

                    if (lstBarcode.Count == 0)
                    {
                        MessageBox.Show("获取到的条码为空！", "导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Invoke(new Action(() => { btnExport.Enabled = true; }));
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("未选择条码导出方式！", "导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new Action(() => { btnExport.Enabled = true; }));
                    return false;
                }
                string strSql = string.Empty;

                List<string> lstTable = new List<string>();

                if ((int)_client.SvrVersion < 2048)
                {
                    lstTable.Add("h_test");
                }
                else
                {
                    List<string> lstTests = Common.MySql.GetAllTableName(_client.SvrIP);
                    foreach (string strTest in lstTests)
                    {
                        lstTable.Add("h_test" + strTest);
                    }
                }

                foreach (string strBarcode in lstBarcode)
                {
                    string strBarcodeSql = global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strBarcode);
                    bool bFind = false;
                    foreach (string strTableName in lstTable)
                    {
                        if ((int)_client.SvrVersion < 2048)
                        {
                            strSql =
                                    "SELECT c.battery_code,a.dev_uid,a.unit_id,a.chl_id, a.ndc_path "
                                  + " FROM h_test a JOIN test_note b ON a.dev_uid = b.dev_uid "
                                  + " AND a.test_id = b.test_id AND a.unit_id = b.unit_id AND a.chl_id = b.chl_id"
                                  + " JOIN barcode_history c "
                                  + " ON  a.dev_uid = c.dev_uid AND a.test_id = c.test_id AND a.unit_id = c.unit_id AND a.chl_id = c.chl_id "
                                  + " WHERE c.battery_code  LIKE '%" + strBarcodeSql + "%'";
                        }
                        else
                        {
                            strSql =
                                    "SELECT battery_code,dev_uid,unit_id,chl_id, ndc_path "
                                    + " FROM " + strTableName + " WHERE battery_code  LIKE '%" + strBarcodeSql + "%'";
                        }

                        DataView dv = MySqlHelper.Execute(_client.SvrIP, strSql);

                        if (dv.Count > 0)
                        {
                            bFind = true;
                            for (int i = 0; i < dv.Count; i++)
                            {
                                ExportDataInfo info;

                                int nDevUid = Common.Sql.ParseInt32(dv, i, "dev_uid");
                                info.sDevID = (ushort)(nDevUid % (byte)DevType);
                                info.btUnitID = Common.Sql.ParseByte(dv, i, "unit_id");
                                info.nChlID = Common.Sql.ParseInt32(dv, i, "chl_id");
                                info.strBarcode = Common.StrChg.ChangeBarcode(Common.Sql.ParseStr(dv, i, "battery_code"));
                                info.NdcPath = Common.Sql.ParseStr(dv, i, "ndc_path");

                                lstExport.Add(info);
                            }
                            break;
                        }    
                    }
                    if (!bFind)
                    {
                        MessageBox.Show("当前电芯条码查找不到测试数据！", "导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Common.LogFile.LogErr(string.Format("当前sql查询不到数据，sql:{0}", strSql));
                        this.Invoke(new Action(() => { btnExport.Enabled = true; }));
                        return false;
                    }                                      
                }

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("BarcodeExport函数异常消息:{0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Single barcode and barcode file are exclusive input sources; only the active one is
        /// editable.
        /// </summary>
        private void radioButtonBarcode_CheckedChanged(object sender, EventArgs e)
        {
            txtBarcodeDir.Enabled = false;
            btnBarcodeDir.Enabled = false;
            textBoxBarcode.Enabled = true;
        }

        private void radioButtonBarcodeFile_CheckedChanged(object sender, EventArgs e)
        {
            textBoxBarcode.Enabled = false;
            txtBarcodeDir.Enabled = true;
            btnBarcodeDir.Enabled = true;
        }

        /// <summary>
        /// The chosen path goes into txtBarcodeDir, and BarcodeFileName takes the bare name minus
        /// its last four characters, so "cells.txt" becomes "cells". A cancelled dialog changes
        /// nothing.
        /// </summary>
        private void btnBarcodeDir_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog saveFileDialog1 = new OpenFileDialog();
                saveFileDialog1.Filter = "查询条码文件(*.txt)|*.txt|所有文件|*.*";
                saveFileDialog1.ValidateNames = true;
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.CheckFileExists = true;
                if (DialogResult.OK == saveFileDialog1.ShowDialog())
                {
                    txtBarcodeDir.Text = saveFileDialog1.FileName;
                    BarcodeFileName = saveFileDialog1.SafeFileName.Substring(0, saveFileDialog1.SafeFileName.Length - 4);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Appends each non-blank line as read, without trimming, to the list it is given, so a
        /// line " A1 " keeps its spaces. An exception while reading propagates to the caller, where
        /// BarcodeExport logs it.
        /// </summary>
        public static void LoadTxtBarcode(string strPath, ref List<string> listBarcode)
        {
            StreamReader streamReaderPos = new StreamReader(strPath, Encoding.Default);

            string line;
            while ((line = streamReaderPos.ReadLine()) != null)
            {
                if (!string.IsNullOrWhiteSpace(line)) //存在空数据 兼容操作
                {
                    listBarcode.Add(line);
                }
            }
            if (streamReaderPos != null)
                streamReaderPos.Close();
        }
    }

    public partial class ExportSigmaWnd : Form
    {
        /// <summary>
        /// One test record found by a query: where the cell sat, its converted barcode and the path
        /// of its NDC data file.
        /// </summary>
        public struct ExportDataInfo
        {
            public ushort sDevID;
            public byte btUnitID;
            public int nChlID;
            public string strBarcode;
            public string NdcPath;
        }

        /// <summary>
        /// Mean holds the sum of the step's values until ExportSigmaData divides it by the list
        /// count when writing.
        /// </summary>
        public struct SigmaAndMean
        {
            public double Mean;
            public List<double> lstIR;
        }
    }
}
