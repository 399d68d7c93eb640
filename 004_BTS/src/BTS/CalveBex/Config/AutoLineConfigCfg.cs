/*
 * Edits the auto-line part of the shared _sysConfig: the fixture-to-location map, the line type,
 * the timeout alarm and the multi-step whole-cabinet start. SetConfig copies _sysConfig into the
 * controls while _loading is raised. OnApply checks the controls and returns false to reject them.
 * GetConfig writes the controls back into _sysConfig. GetConfig parses the grid exactly as OnApply
 * checks it, so a grid that OnApply rejects would make GetConfig log an exception and stop
 * partway.
 */
using AutoLine;
using BTS.CalveBex;
using Common;
using Common.Resource;
using System;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigCfg : AutoLineConfigForm
    {
        public AutoLineConfigCfg()
        {
            InitializeComponent();
        }

        #region AutoLineConfigForm 成员

        /// <summary>
        /// Returns false to reject the page. The multi-step checks run only when the box is ticked
        /// and explain themselves in a message box. The grid check runs every time.
        /// </summary>
        public override bool OnApply()
        {
            try
            {
                if (this.chkStartWithMultiStep.Checked) 
                {
                    // An exact, case-sensitive string comparison, so any other device type
                    // spelling is refused.
                    if (_sysConfig.DevType != "BTS82")
                    {
                        MessageBox.Show(Resource.FeatureOnlySupDevBTS82);
                        return false;
                    }
                    //20200323增加命名工步，不允许用户自行设定
                    if (!_sysConfig.IsStepMES)
                    {
                        MessageBox.Show(Resource.CustomStepCannotSetMultiStep);
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(this.txtMultiStepTempletPath.Text))
                    {
                        MessageBox.Show(Resource.SetStepTemplet);
                        return false;
                    }
                } 
                // The mapping grid must parse the same way GetConfig parses it, with unique fixture numbers.
                System.Collections.Generic.HashSet<int> fixNos = new System.Collections.Generic.HashSet<int>();
                // Count - 1 skips the grid's last row, which is the blank new-row line while users
                // may add rows. GetConfig uses the same bound.
                for (int i = 0; i < this.dataGridMapLocatNo.Rows.Count - 1; i++)
                {
                    string[] cells = new string[5];
                    for (int j = 0; j < 5; j++)
                    {
                        object value = this.dataGridMapLocatNo.Rows[i].Cells[j].Value;
                        // An empty cell counts as "0", except column 1 (zone), which may stay
                        // empty. For example, cells 3, null, 2, null, 1 become "3", "", "2", "0",
                        // "1".
                        cells[j] = (value == null && j != 1) ? "0" : Convert.ToString(value);
                    }
                    // The results are thrown away; each call is there only to throw on text that
                    // is not an integer, such as "2a".
                    int.Parse(cells[2]);
                    int.Parse(cells[3]);
                    int.Parse(cells[4]);
                    // HashSet.Add returns false for a fixture number already seen. GetConfig keys
                    // a Dictionary by that number, and Dictionary.Add would throw on the repeat.
                    if (!fixNos.Add(int.Parse(cells[0])))
                    {
                        throw new ArgumentException("Duplicate fixture number: " + cells[0]);
                    }
                }
            }
            catch (Exception e)
            {
                // A bad number or a duplicate ends up here. It is only written to the log, not
                // shown to the user, and the page is rejected.
                LogFile.LogErr(e.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the fixture map from the grid and copies the other controls into _sysConfig.
        /// Unlike OnApply, it writes "0" back into empty grid cells.
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                //夹具号和位置的映射关系
                System.Collections.Generic.Dictionary<int, LocationRequestInfo> fixsLocationsMap = new System.Collections.Generic.Dictionary<int, LocationRequestInfo>();
                for (int i = 0; i < this.dataGridMapLocatNo.Rows.Count - 1; i++)
                {
                    string[] fixLocation = new string[5];
                    LocationRequestInfo locationInfo = new LocationRequestInfo();
                    for (int j = 0; j < 5; j++)
                    {
                        if (this.dataGridMapLocatNo.Rows[i].Cells[j].Value == null && j != 1)
                        {
                            this.dataGridMapLocatNo.Rows[i].Cells[j].Value = "0";
                        }
                        fixLocation[j] = Convert.ToString(this.dataGridMapLocatNo.Rows[i].Cells[j].Value);
                    }
                    // Convert.ToString(null) yields an empty string, so a blank zone is stored as
                    // "".
                    locationInfo.Zone = fixLocation[1];
                    locationInfo.RowNo = int.Parse(fixLocation[2]);
                    locationInfo.ColNo = int.Parse(fixLocation[3]);
                    locationInfo.LayerNo = int.Parse(fixLocation[4]);
                    //保存 1：夹具号
                    //3，3，3，3  区域编号-货位排编号-货位列编号-货位层编号
                    fixsLocationsMap.Add(int.Parse(fixLocation[0]), locationInfo);
                }
                // Replaces the whole dictionary. If any row throws, this line and every setting
                // after it are skipped, and _sysConfig keeps its old values.
                _sysConfig.DictFixtureLocation = fixsLocationsMap;

                _sysConfig.IsL48 = this.radioL48.Checked;
                _sysConfig.IsTimeoutRing = this.chkTimeoutAlarm.Checked;
                // Both times are stored as raw text, unparsed. The delay sits beside the seconds
                // label and the timeout beside the minutes label.
                _sysConfig.CheckLocateDelay = this.lmtxtLocateDelay.Text;
                _sysConfig.CheckMaxTimeOut = this.lmtxtMaxLocateTimeOut.Text;
                
                _sysConfig.IsStartWithMultiStepWcs = this.chkStartWithMultiStep.Checked;
                _sysConfig.MultiStepTempletPath = this.txtMultiStepTempletPath.Text;
                // Forced off whenever IsStepMES is false, whatever the checkbox says. This matches
                // OnApply's refusal in that case.
                if (!_sysConfig.IsStepMES) 
                {
                    _sysConfig.IsStartWithMultiStepWcs = false;
                }
            }
            catch (Exception ex)
            {

                LogFile.LogErr(ex.ToString());
            }
        }

        public override void SetConfig()
        {
            // Raised for the whole load. It is reset after the catch, so it is cleared even when
            // loading throws.
            _loading = true;
            try
            {
                RefreshLanguage();
                ControlHidingSettings();
                if (_sysConfig.DictFixtureLocation == null)
                {
                    _sysConfig.DictFixtureLocation = new System.Collections.Generic.Dictionary<int, LocationRequestInfo>();
                }
                if (_sysConfig.DictFixtureLocation == null)
                {
                    _sysConfig.DictFixtureLocation = new System.Collections.Generic.Dictionary<int, LocationRequestInfo>();
                }
                //数据显示
                this.dataGridMapLocatNo.Rows.Clear();
                // Rows appear in the dictionary's key enumeration order, one per fixture number.
                foreach (int key in _sysConfig.DictFixtureLocation.Keys)
                {
                    LocationRequestInfo locationInfo = _sysConfig.DictFixtureLocation[key];
                    this.dataGridMapLocatNo.Rows.Add(key, locationInfo.Zone, locationInfo.RowNo, locationInfo.ColNo, locationInfo.LayerNo);
                }

                //拉线类型
                if (_sysConfig.IsL48)
                {
                    // Exactly one radio ends up checked; L49 is chosen whenever IsL48 is false.
                    this.radioL48.Checked = true;
                    this.radioL49.Checked = false;
                }
                else
                {
                    this.radioL48.Checked = false;
                    this.radioL49.Checked = true;
                }

                //超时报警
                if (_sysConfig.IsTimeoutRing)
                {
                    this.chkTimeoutAlarm.Checked = true;
                    this.lmtxtLocateDelay.Enabled = true;
                    this.lmtxtMaxLocateTimeOut.Enabled = true;

                    // The defaults of 20 seconds and 60 minutes are filled in only while the alarm
                    // is on, and they are written back into _sysConfig.
                    if (string.IsNullOrWhiteSpace(_sysConfig.CheckLocateDelay))
                    {
                        _sysConfig.CheckLocateDelay = "20";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.CheckMaxTimeOut))
                    {
                        _sysConfig.CheckMaxTimeOut = "60";
                    }
                    this.lmtxtLocateDelay.Text = _sysConfig.CheckLocateDelay;
                    this.lmtxtMaxLocateTimeOut.Text = _sysConfig.CheckMaxTimeOut;
                }
                else
                {
                    this.lmtxtLocateDelay.Enabled = false;
                    this.lmtxtMaxLocateTimeOut.Enabled = false;
                }
                // This runs after either branch. Changing Checked fires
                // chkTimeoutAlarm_CheckedChanged, which repeats the enable toggle. The text boxes
                // are filled even when the alarm is off.
                this.chkTimeoutAlarm.Checked = _sysConfig.IsTimeoutRing;
                this.lmtxtLocateDelay.Text = _sysConfig.CheckLocateDelay;
                this.lmtxtMaxLocateTimeOut.Text = _sysConfig.CheckMaxTimeOut;

                // A change here fires chkStartWithMultiStep_CheckedChanged, which enables the path
                // box and the browse button. The button starts disabled in the designer, so it
                // stays off when the value loads as false.
                this.chkStartWithMultiStep.Checked = _sysConfig.IsStartWithMultiStepWcs;
                this.txtMultiStepTempletPath.Text = _sysConfig.MultiStepTempletPath;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }

        #endregion

        /// <summary>
        /// Keeps both time boxes editable only while the alarm is ticked.
        /// </summary>
        private void chkTimeoutAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkTimeoutAlarm.Checked)
            {
                this.lmtxtLocateDelay.Enabled = true;
                this.lmtxtMaxLocateTimeOut.Enabled = true;
            }
            else
            {
                this.lmtxtLocateDelay.Enabled = false;
                this.lmtxtMaxLocateTimeOut.Enabled = false;
            }
        }

        private void chkStartWithMultiStep_CheckedChanged(object sender, EventArgs e)
        {
            this.txtMultiStepTempletPath.Enabled = this.chkStartWithMultiStep.Checked;
            this.btnSelMultiStepTemplet.Enabled = this.chkStartWithMultiStep.Checked;
        }

        /// <summary>
        /// The path box is read-only, so this dialog is the only way to set the template path.
        /// Cancelling leaves the path unchanged.
        /// </summary>
        private void btnSelMultiStepTemplet_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdCfgFile = new OpenFileDialog();
            ofdCfgFile.Filter = "工步文件(*.xml)|*.xml";
            if (ofdCfgFile.ShowDialog() == DialogResult.OK)
            {
                this.txtMultiStepTempletPath.Text = ofdCfgFile.FileName;
            }
        }

        /// <summary>
        /// Replaces the designer's fixed Chinese texts with Resource strings. The timeout group
        /// title joins two strings, and three labels also get tooltips.
        /// </summary>
        private void RefreshLanguage()
        {
            this.groupPanel4.Text = Resource.TimeOut + Resource.Alarm;
            this.lblMaxLocateTimeOut2.Text = Resource.minute;
            this.lblLocateDelay2.Text = Resource.Second;

            this.lblMaxLocateTimeOut1.Text = Resource.informToPlace;
            this.toolTip1.SetToolTip(this.lblMaxLocateTimeOut1, Resource.NotPlateTimeout);

            this.lblLocateDelay1.Text = Resource.checkCargoLocation;
            this.toolTip1.SetToolTip(this.lblLocateDelay1, Resource.ChkLocation);

            this.chkTimeoutAlarm.Text = Resource.LogRelTimeAlarm;

            this.groupPanel1.Text = Resource.PullWireMode;

            this.ColFixNo.HeaderText = Resource.FixtureID;
            this.ColLocatZone.HeaderText = Resource.AreaNum;
            this.ColLocatRowNo.HeaderText = Resource.CargoRowNum;
            this.ColLocatColNo.HeaderText = Resource.CargoColNum;
            this.ColLocatLayerNo.HeaderText = Resource.LocaLayerNum;
            this.lblMap.Text = Resource.FixNumlocatNumTab;

            this.grpPnlMultiStep.Text = Resource.LimCapChDisch;
            this.chkStartWithMultiStep.Text = Resource.MulStepEntCont;
            this.lblMultiStepPath.Text = Resource.MultiStepPathT;
            this.toolTip1.SetToolTip(this.lblMultiStepPath, Resource.MultiStepPath);
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        /// <summary>
        /// 不同的启动方式下对界面的控件显示与隐藏
        /// </summary>
        private void ControlHidingSettings()
        {
            // In Stepper start mode the line-type and multi-step groups are only hidden. GetConfig
            // still reads their controls, so the values loaded into them are saved back.
            if (this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Stepper)
            {
                this.groupPanel1.Visible = false;
                this.grpPnlMultiStep.Visible = false;
            }
        }
    }
}
