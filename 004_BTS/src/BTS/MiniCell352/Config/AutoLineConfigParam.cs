/*
 * Binds the auto-line configuration page to the shared settings object. SetConfig copies
 * _sysConfig into the controls, GetConfig copies the control state back, and OnApply rejects a
 * specified advanced-protection path that is blank. SetConfig first runs InitShow and then
 * ControlHidingSettings. Together these decide, from the start mode in
 * _sysConfigParam.sysSet.StartModee, which step-file, barcode, timing and path controls are shown,
 * where some of them are moved and which captions the labels use. SetConfig then fills the values
 * while _loading is raised, passes the user's edit permission to ControlEnable, and logs any
 * exception instead of rethrowing it. The CheckedChanged handlers keep each path box and its
 * browse button usable only while the matching option is selected, and the click handlers fill a
 * path box from a folder or file dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Microsoft.WindowsAPICodePack.Dialogs;
using Common.Resource;
using Bramedor.BTS.Service;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigParam : AutoLineConfigForm
    {
        
        /// <summary>
        /// Values are not loaded here. They come from a later SetConfig call, so a newly built page
        /// shows only the designer defaults and the translated captions.
        /// </summary>
        public AutoLineConfigParam()
        {
            // Must run before RefreshLanguage, because that method writes to the controls created
            // here.
            InitializeComponent();
            // Replaces the designer's fixed captions with resource strings for the current
            // language. InitShow later overrides some of these again for each start mode.
            RefreshLanguage();
        }

        /// <summary>
        /// The only check on this page is the advanced protection path. Every other case returns
        /// true, and the numeric and path boxes are not validated here.
        /// </summary>
        public override bool OnApply()
        {
            // A path made only of spaces counts as empty, so "   " is rejected just like "". While
            // rbDefaultPath is selected, the path text is not checked at all.
            if (this.rbSpecifiedPath.Checked && string.IsNullOrWhiteSpace(this.txtSpecifiedPath.Text))
            {
                MessageBox.Show("高级保护参数指定路径不能为空");
                // False reports the failed check to the caller after the message box has been
                // closed.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the state of every control into _sysConfig, including hidden controls, so values
        /// for options hidden in the current mode pass through unchanged. Text boxes are stored as
        /// raw strings, and an empty box is stored as "". Only the export interval and export count
        /// are parsed. Three folder paths are written only while their source option is selected.
        /// </summary>
        public override void GetConfig()
        {
            // Each source flag mirrors one radio button. All barcode radios share groupBarcode and
            // all step radios share groupStep, and radios in one container are exclusive, so at
            // most one barcode flag and at most one step flag can be true after this.
            _sysConfig.IsBarcodesDispatch = btnBarcodeFromScheduling.Checked;
            _sysConfig.IsBarcodesMes = radioBarcodeFromMES.Checked;
            _sysConfig.IsBarcodeFTS = btnBarcodeFromFTS.Checked;
            _sysConfig.IsStepBIS = radioStepBIS.Checked;
            _sysConfig.IsStepMES = radioStepMES.Checked;
            _sysConfig.IsStepIFactory = btnStepFromStf.Checked;
            _sysConfig.IsStepFTS = radioStepFromFTS.Checked;
            _sysConfig.IsCsvStepConvert = btnStepConvert.Checked;            
            _sysConfig.IsStepWCF = radioStepWCF.Checked;

            // ExportInterval rule: text that parses as an int is stored, a negative value becomes
            // 0, and text that does not parse keeps the previous value. For example "12" stores
            // 12, "-5" stores 0, and an empty box stores nothing. MaxLength 2 limits the box to
            // two characters.
            int interval = 0;
            if (int.TryParse(lmtxtExpInterval.Text, out interval))
            {
                if (interval >= 0)
                {
                    _sysConfig.ExportInterval = interval;
                }
                else
                {
                    _sysConfig.ExportInterval = 0;
                }
            }

            _sysConfig.IsStepCustom = btnStepCustom.Checked;
            // The custom step folder is saved only while its radio is selected, so switching to
            // another source keeps the last custom folder in _sysConfig. Selecting it also clears
            // IsStartWithMultiStepWcs, which this page does not set anywhere else.
            if (btnStepCustom.Checked)
            {
                _sysConfig.StepFolder = txtStepFolder.Text;
                _sysConfig.IsStartWithMultiStepWcs = false;
            }
            // The CSV folder follows the same rule: it is saved only while CSV conversion is
            // selected, and otherwise the stored folder stays as it was.
            if (btnStepConvert.Checked)
            {
                _sysConfig.CsvStepFolder = txtCsvStepFolder.Text;
            }

            // The barcode folder is kept under the same rule, while IsBarcodeCustom itself is
            // written on the next lines whatever its state.
            if (btnBarcodeCustom.Checked)
                _sysConfig.BarcodeFolder = txtBarcode.Text;

            _sysConfig.IsBarcodeCustom = btnBarcodeCustom.Checked;
            _sysConfig.IsLoadTxt = checkLoadTxt.Checked;
            _sysConfig.IsShowWndSelect = this.ckbShowWndSelect.Checked;

            _sysConfig.DebugMode = checkBoxDebug.Checked;
            // SetConfig disables textURLBox and the designer hides it, so this normally writes
            // back the value that SetConfig loaded.
            _sysConfig.UrlConfig = this.textURLBox.Text;
            _sysConfig.BackUpPath = this.textBackUpBox.Text;
            _sysConfig.BackupSharePath = this.textSharePath.Text;
            // The designer sets these boxes to PositiveInt input. They are still stored as the
            // typed string, so a cleared box stores "" and not a number.
            _sysConfig.ComPressTimeInterVal = this.textBoxComPress.Text;
            _sysConfig.BisResultTimeInterVal = this.textBoxBisTime.Text;
            _sysConfig.BisResultTimeInterVal2 = this.textBoxBisTime2.Text;

            // An export count that does not parse (a cleared box) leaves the stored count unchanged,
            // as ExportInterval does.
            int exportDataCount = 0;
            if (int.TryParse(this.ltxb_exportDataCount.Text, out exportDataCount))
            {
                // Unlike ExportInterval, a parsed value is not clamped to 0 here.
                _sysConfig.BisExportTableDataCount = exportDataCount;
            }
            _sysConfig.BisRequestMaxCnt = this.textBoxMaxCnt.Text;
            _sysConfig.BisResultDispose = this.ckb_ngDispose.Checked;
            // Stored as text. The box accepts at most two characters and is set to Int input.
            _sysConfig.ExportThreadCnt = textExportThreadCnt.Text;
            _sysConfig.IsStepRetestPath = checkBoxGetRetestPath.Checked;
            _sysConfig.IsPresChgeFormation = this.checkBoxIsPresChgeFormation.Checked;
            _sysConfig.TrayIDAndRetestPath = this.textTrayIDAndRetestPath.Text;
            _sysConfig.CaliPath = this.txtCaliPath.Text;
            // The fixture step paths are always written back. Their group is shown only for
            // PRIRALORSmallBti, so in other modes they carry the loaded values through unchanged.
            _sysConfig.StepFolderFixOne = this.textfix1stepfile.Text;
            _sysConfig.StepFolderFixTwo = this.textfix2stepfile.Text;

            _sysConfig.ChedulingXJTN = ckbCheduling.Checked;

            _sysConfig.IsNgCell254 = this.checkBoxStepID254.Checked;
            _sysConfig.BackUpBar = txtBackUpBar.Text;
            _sysConfig.IsBackUpBar = ckbBackUpBar.Checked;
            _sysConfig.IsStepBisPath = radioStepBisPath.Checked;
            _sysConfig.StepBisPath = txtStepBisPath.Text;
            _sysConfig.PressDouble = checkBoxPressDouble.Checked;
            // Both group flags are written even while checkBoxGroup is off and the radios are
            // disabled, so the last high/low choice is kept for when grouping is turned on again.
            _sysConfig.HightGroup = radioButtonHightGroup.Checked;
            _sysConfig.LowGroup = radioButtonLowGroup.Checked;
            _sysConfig.IsGroup = checkBoxGroup.Checked;
            _sysConfig.Is100HZ = chk100hz.Checked;

            // If neither path radio is checked, for example because SetConfig met a stored value
            // that is neither Default nor Specified, the stored choice is left as it was.
            if (rbDefaultPath.Checked)
            {
                _sysConfig.advProparamSetectPath = Common.AutoLineConfigEnum.AdvancedProtectionParamPath.Default;
            }
            else if (rbSpecifiedPath.Checked)
            {
                _sysConfig.advProparamSetectPath = Common.AutoLineConfigEnum.AdvancedProtectionParamPath.Specified;
            }
            // The specified path is saved whichever radio is selected, so it survives a switch to
            // the default path and a switch back.
            _sysConfig.stradvProparamSpecifiedPath = this.txtSpecifiedPath.Text;
            _sysConfig.IsSendResult = this.checkBoxSendResult.Checked;
            // Stored as the typed string. The box is set to Double input with Min 0, Max 600 and
            // MaxLength 4.
            _sysConfig.LineStatusChangeInterval = this.txtLineStatusChangeInterval.Text;
            _sysConfig.IsManualEntryStepPath = this.ckbMselectxml.Checked;
            _sysConfig.strMLNetworkAddr = this.txtMLNetworkAddr.Text;
            _sysConfig.IsExportdetailedData = this.checkBoxDetailedData.Checked;
        }
       
        /// <summary>
        /// Fills the controls from _sysConfig. InitShow and ControlHidingSettings run first to set
        /// visibility, positions and captions for the start mode. The radio, check and text values
        /// come next. The permission call near the end runs after all of them except the
        /// detailed-data box, which is filled after it.
        /// </summary>
        public override void SetConfig()
        {
            // _loading stays true while the controls are filled. It is cleared after the
            // try/catch, so it is also cleared when an exception has been logged.
            this._loading = true;
            try
            {
                InitShow();

                //隐藏swich
                ControlHidingSettings();

                // With IsStepCustom set, the local-path radio is checked and each stored source
                // flag clears its own radio. A flag that is false leaves its radio as it is.
                if (_sysConfig.IsStepCustom)
                {
                    btnStepCustom.Checked = true;

                    if (_sysConfig.IsStepBIS)
                        radioStepBIS.Checked = false;

                    if (_sysConfig.IsStepMES)
                        radioStepMES.Checked = false;

                    if (_sysConfig.IsStepIFactory)
                        btnStepFromStf.Checked = false;

                    if (_sysConfig.IsStepFTS)
                        radioStepFromFTS.Checked = false;

                    if (_sysConfig.IsCsvStepConvert)
                        btnStepConvert.Checked = false;

                    if (_sysConfig.IsStepWCF)
                        radioStepWCF.Checked = false;

                    if (_sysConfig.IsStepBisPath)
                        radioStepBisPath.Checked = false;
                }
                else
                {
                    // Otherwise each flag that is set checks its radio, in this order. Checking a
                    // radio unchecks its siblings in groupStep, so if several flags are true the
                    // last one wins. For example, with IsStepBIS and IsStepWCF both true,
                    // radioStepWCF ends up checked.
                    btnStepCustom.Checked = false;
                    if (_sysConfig.IsStepBIS)
                        radioStepBIS.Checked = true;

                    if (_sysConfig.IsStepMES)
                        radioStepMES.Checked = true;

                    if (_sysConfig.IsStepIFactory)
                        btnStepFromStf.Checked = true;

                    if (_sysConfig.IsStepFTS)
                        radioStepFromFTS.Checked = true;

                    if (_sysConfig.IsCsvStepConvert)
                        btnStepConvert.Checked = true;

                    if (_sysConfig.IsStepWCF)
                        radioStepWCF.Checked = true;

                    if (_sysConfig.IsStepBisPath)
                        radioStepBisPath.Checked = true;

                    // checkLoadTxt is cleared on this path. The barcode block below checks it
                    // again when IsBarcodeCustom and IsLoadTxt are both set.
                    checkLoadTxt.Checked = false;
                }
                //URL
                textURLBox.Enabled = false;
                txtStepFolder.Text = _sysConfig.StepFolder;
                textURLBox.Text = _sysConfig.UrlConfig;
                txtCsvStepFolder.Text = _sysConfig.CsvStepFolder;
                // Sets txtStepBisPath's ReadOnly state and the browse button from
                // radioStepBisPath, so it must run after that radio has been restored above. For
                // QH6PT2 it does nothing, which keeps the button that InitShow enabled.
                StepBisPathCheck();
                txtStepBisPath.Text = _sysConfig.StepBisPath;

                // The barcode radios follow the same pattern. If several flags are true, the
                // scheduling radio wins because it is checked last. checkLoadTxt ends up checked
                // when IsBarcodeCustom and IsLoadTxt are both set, and IsLoadTxt without the
                // custom option clears it.
                if (_sysConfig.IsBarcodeCustom)
                {
                    btnBarcodeCustom.Checked = true;
                    if (_sysConfig.IsBarcodesMes)
                        radioBarcodeFromMES.Checked = false;

                    if (_sysConfig.IsBarcodeFTS)
                        btnBarcodeFromFTS.Checked = false;

                    if (_sysConfig.IsBarcodesDispatch)
                        btnBarcodeFromScheduling.Checked = false;

                    if (_sysConfig.IsLoadTxt)
                        checkLoadTxt.Checked = true;
                }
                else
                {
                    btnBarcodeCustom.Checked = false;
                    if (_sysConfig.IsBarcodesMes)
                        radioBarcodeFromMES.Checked = true;

                    if (_sysConfig.IsBarcodeFTS)
                        btnBarcodeFromFTS.Checked = true;

                    if (_sysConfig.IsBarcodesDispatch)
                        btnBarcodeFromScheduling.Checked = true;

                    if (_sysConfig.IsLoadTxt)
                        checkLoadTxt.Checked = false;
                }

                // Loaded even when another barcode source is selected. GetConfig writes it back
                // only in custom mode, so the stored folder is kept.
                txtBarcode.Text = _sysConfig.BarcodeFolder;

                this.ckbShowWndSelect.Checked = _sysConfig.IsShowWndSelect;

                textfix1stepfile.Text = _sysConfig.StepFolderFixOne;
                textfix2stepfile.Text = _sysConfig.StepFolderFixTwo;

                this.ckbCheduling.Checked = _sysConfig.ChedulingXJTN;

                textBoxComPress.Text = _sysConfig.ComPressTimeInterVal;
                this.textBoxBisTime.Text = _sysConfig.BisResultTimeInterVal;
                this.textBoxBisTime2.Text = _sysConfig.BisResultTimeInterVal2;
                this.textBoxMaxCnt.Text = _sysConfig.BisRequestMaxCnt;
                ckb_ngDispose.Checked = _sysConfig.BisResultDispose;

                // The int count is shown as text, for example 3 becomes "3", and GetConfig parses
                // it back.
                ltxb_exportDataCount.Text = _sysConfig.BisExportTableDataCount.ToString();
                textExportThreadCnt.Text = _sysConfig.ExportThreadCnt;

                checkBoxDebug.Checked = _sysConfig.DebugMode;
                // A blank backup path is replaced by the default inside _sysConfig itself, not
                // only in the text box. The config therefore holds the default even if the page is
                // never applied.
                if (string.IsNullOrWhiteSpace(_sysConfig.BackUpPath))
                {
                    _sysConfig.BackUpPath = @"D:\backupdata";
                }
                this.textBackUpBox.Text = _sysConfig.BackUpPath;
                this.textTrayIDAndRetestPath.Text = _sysConfig.TrayIDAndRetestPath;
                this.textSharePath.Text = _sysConfig.BackupSharePath;

                // The int interval is shown as text, and GetConfig parses it back with the
                // negative-to-zero rule.
                lmtxtExpInterval.Text = _sysConfig.ExportInterval.ToString();
                this.txtCaliPath.Text = _sysConfig.CaliPath;

                checkBoxIsPresChgeFormation.Checked = _sysConfig.IsPresChgeFormation;
                checkBoxGetRetestPath.Checked = _sysConfig.IsStepRetestPath;

                checkBoxStepID254.Checked = _sysConfig.IsNgCell254;
                // Same defaulting for the barcode backup path: a blank value is replaced in
                // _sysConfig before it is shown.
                if (string.IsNullOrWhiteSpace(_sysConfig.BackUpBar))
                {
                    _sysConfig.BackUpBar = @"D:\BackUpBar";
                }
                this.txtBackUpBar.Text = _sysConfig.BackUpBar;
                ckbBackUpBar.Checked = _sysConfig.IsBackUpBar;
                checkBoxPressDouble.Checked = _sysConfig.PressDouble;
                radioButtonHightGroup.Checked = _sysConfig.HightGroup;
                radioButtonLowGroup.Checked = _sysConfig.LowGroup;
                // When the value changes, this fires checkBoxGroup_CheckedChanged, which enables
                // or disables the high/low radios. InitShow has already applied the same rule from
                // the box's previous state for LY3PreformOCV.
                checkBoxGroup.Checked = _sysConfig.IsGroup;
                chk100hz.Checked = _sysConfig.Is100HZ;
                // Called directly because btnStepConvert_CheckedChanged runs this only when
                // _enableEdit is set. It makes the CSV browse button and the press-double box
                // follow the restored conversion radio.
                StepConvertCheck();

                // Restoring Specified fires rbSpecifiedPath_CheckedChanged, which makes the path
                // box editable and enables its button. A stored value that is neither Default nor
                // Specified leaves both radios as they were.
                if (_sysConfig.advProparamSetectPath == Common.AutoLineConfigEnum.AdvancedProtectionParamPath.Default)
                {
                    rbDefaultPath.Checked = true;
                }
                else if (_sysConfig.advProparamSetectPath == Common.AutoLineConfigEnum.AdvancedProtectionParamPath.Specified)
                {
                    rbSpecifiedPath.Checked = true;
                }
                txtSpecifiedPath.Text = _sysConfig.stradvProparamSpecifiedPath;
                this.checkBoxSendResult.Checked = _sysConfig.IsSendResult;
                this.txtLineStatusChangeInterval.Text = _sysConfig.LineStatusChangeInterval;
                this.ckbMselectxml.Checked = _sysConfig.IsManualEntryStepPath;
                this.txtMLNetworkAddr.Text = _sysConfig.strMLNetworkAddr;
                // Asks UserManager whether this user group may edit the AutoLineConfParam page.
                // The result is passed to ControlEnable for the whole form, after the values above
                // have been filled.
                bool defaultEdit = UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfParam, false);
                ControlEnable(this, defaultEdit);
                this.checkBoxDetailedData.Checked = _sysConfig.IsExportdetailedData;

            }
            catch (Exception e)
            {
                // Any exception during loading is logged and not rethrown. Controls after the
                // failing statement keep their previous values, and the page still opens.
                Common.LogFile.LogErr(e.ToString());
            }
            this._loading = false;
          
            
        }

        /// <summary>
        /// Sets visibility, positions and captions of the step, barcode and timing controls from
        /// the start mode. It works in layers. A first block handles the scheduling barcode radio.
        /// Then an if/else-if chain applies only the first mode group that matches. Then a series
        /// of independent checks runs in order and can override what the chain did, so a later
        /// check wins.
        /// </summary>
        private void InitShow()
        {
            Point p = new Point();

            // p is the target spot for checkBoxStepID254. By default it is ckb_ngDispose's spot,
            // (6,102) in the designer, so the 254 box moves up into the slot of the NG box, which
            // is usually hidden.
            p = ckb_ngDispose.Location;

            // In the listed modes the scheduling barcode radio is shown and placed at the MES
            // radio's position, (6,1), so it takes the first row of the barcode group.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LY3PreformOCV
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WKHY260PT2
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JGJACJ_PT5
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JGJACJ_PT5
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LY3
                || Common.SystemSet.IsFTW(_sysConfigParam.sysSet.StartModee) 
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTP_AGV
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WX
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XJ_AAGV_HXB
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LY7_JS
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.QH6PT2
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WKH2PT7
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FDGF
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XJ_Cap
                || Common.SystemSet.IsWX(_sysConfigParam.sysSet.StartModee))
            {
                btnBarcodeFromScheduling.Location = radioBarcodeFromMES.Location;

                btnBarcodeFromScheduling.Visible = true;
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PRIRALORSmallBti)
            {
                // PRIRALORSmallBti gets the same move and display of the scheduling barcode radio.
                btnBarcodeFromScheduling.Location = radioBarcodeFromMES.Location;
                btnBarcodeFromScheduling.Visible = true;
            }
            // Modes that are ALDETOR but not LY3 PT hide BIS and FTS sources and show MES, except
            // ACFJ_E, which hides MES too.
            if (Common.SystemSet.IsALDETOR(_sysConfigParam.sysSet.StartModee) && !Common.SystemSet.IsLY3PtProj(_sysConfigParam.sysSet.StartModee)) //大容量产线，隐藏bis和nta相关选项
            {
                // In this branch the BIS interval and count labels receive alternative resource
                // captions, which replace those set by RefreshLanguage.
                radioStepBIS.Visible = false;

                radioStepMES.Visible = true;

                radioStepWCF.Visible = false;

                btnBarcodeFromFTS.Visible = false;
                radioStepFromFTS.Visible = false;

                // ACFJ_E additionally hides the MES step radio that was shown just above.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ACFJ_E)
                {
                    radioStepMES.Visible = false;
                }
                lblBisReqInterval.Text = Common.Resource.Resource.LineConfigMdfText1;
                lblBisReqCount.Text = Common.Resource.Resource.LineConfigMdfText2;

                // For these projects the tray-ID path label also gets another caption.
                // ControlHidingSettings hides the share-path panel for the same set of projects.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CL3 || Common.SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee) || Common.SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee) || Common.SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee) || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.QF2 || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.QH6_2)
                {
                    lblTrayIDAndRetestPath.Text = Common.Resource.Resource.LineConfigMdfText3;
                }
            }
            else if (Common.SystemSet.IsM2(_sysConfigParam.sysSet.StartModee) || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JC)
            {
                // M2 and JC show the MES step and barcode radios and the pop-up select box, and
                // hide the WCF and FTS options.
                radioStepMES.Visible = true;
                radioStepWCF.Visible = false;
                radioBarcodeFromMES.Visible = true;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                ckbShowWndSelect.Visible = true;

                lblBisReqInterval.Text = Common.Resource.Resource.timeintervalfromBIS;
                lblBisReqCount.Text = Common.Resource.Resource.maximumfromBIS;
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FL)
            {
                // FL hides every MES, WCF and FTS source but shows the pop-up select box.
                radioStepMES.Visible = false;
                radioStepWCF.Visible = false;
                radioBarcodeFromMES.Visible = false;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                ckbShowWndSelect.Visible = true;

                lblBisReqInterval.Text = Common.Resource.Resource.timeintervalfromBIS;
                lblBisReqCount.Text = Common.Resource.Resource.maximumfromBIS;
            }
            else if (Common.SystemSet.IsWX(_sysConfigParam.sysSet.StartModee))
            {
                // The WCF step radio moves into the MES radio's slot, (6,40), and replaces it,
                // since MES is hidden for these modes.
                radioStepWCF.Location = radioStepMES.Location;
                radioStepMES.Visible = false;
                radioStepWCF.Visible = true;
                radioBarcodeFromMES.Visible = false;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;


                lblBisReqInterval.Text = Common.Resource.Resource.timeintervalfromBIS;
                lblBisReqCount.Text = Common.Resource.Resource.maximumfromBIS;

            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LValidation || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MH_07Class || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.TSI3PT5 || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WKH2PT7 || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FDGF || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ACLPT1 || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZT || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ACYW || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ACYW2PT5 || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WKHY260PT2 || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JGJACJ_PT5
            )
            {
                // These modes show the NG handling box and the export-count row, and hide the MES
                // barcode radio and both FTS options.
                ckb_ngDispose.Visible = true;
                radioBarcodeFromMES.Visible = false;
                lb_exportDataCount.Visible = true;
                ltxb_exportDataCount.Visible = true;
                lb_exportDataUnit.Visible = true;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;

                // p is reset to checkBoxStepID254's own spot, (6,124). The 254 box then stays
                // below ckb_ngDispose, which is visible here, instead of covering it.
                p = checkBoxStepID254.Location;

                // MH_07Class also shows the txt box and the CSV conversion controls.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MH_07Class)
                {
                    checkLoadTxt.Visible = true;
                    StepConvertVisible();
                }
                
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LY3PreformOCV || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LY3)
            {
                // Both LY3 modes hide BIS, FTS, MES and WCF. They show and enable the IFactory
                // step radio, and the BIS labels use LineConfigMdfText4 and 5.
                radioStepBIS.Visible = false;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                radioStepMES.Visible = false;
                radioStepWCF.Visible = false;
                btnStepFromStf.Enabled = true;
                btnStepFromStf.Visible = true;
                radioBarcodeFromMES.Visible = false;
                lblBisReqInterval.Text = Common.Resource.Resource.LineConfigMdfText4;
                lblBisReqCount.Text = Common.Resource.Resource.LineConfigMdfText5;
            }
            else if (Common.SystemSet.IsLY3PtProj(_sysConfigParam.sysSet.StartModee))
            {
                // LY3 PT projects show only the FTS step and barcode sources among these options.
                // A later block moves them into the MES slots.
                radioStepBIS.Visible = false;
                radioStepMES.Visible = false;
                radioStepWCF.Visible = false;
                radioBarcodeFromMES.Visible = false;
                btnBarcodeFromScheduling.Visible = false;

                radioStepFromFTS.Visible = true;
                btnBarcodeFromFTS.Visible = true;
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JSJG || Common.SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
            {
                radioStepMES.Visible = true;
                radioStepWCF.Visible = false;
                radioBarcodeFromMES.Visible = true;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;

                lblBisReqInterval.Text = Common.Resource.Resource.LineConfigMdfText1;
                lblBisReqCount.Text = Common.Resource.Resource.LineConfigMdfText2;
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.TSIQF || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XZP)
            {
                // TSIQF and XZP hide the whole BIS interval and count rows. XZP then swaps the MES
                // options for the WCF step radio and the scheduling barcode radio.
                radioStepBIS.Visible = false;
                radioStepMES.Visible = true;
                radioStepWCF.Visible = false;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                radioBarcodeFromMES.Visible = true;
                radioStepBIS.Visible = false;
                checkLoadTxt.Visible = false;
                lblBisReqInterval.Visible = false;
                lblBisReqInterval.Visible = false;
                textBoxBisTime.Visible = false;
                lblBisReqIntervalUnit.Visible = false;
                lblBisReqCount.Visible = false;
                textBoxMaxCnt.Visible = false;
                lblBisCount.Visible = false;
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XZP)
                {
                    radioStepMES.Visible = false;
                    radioStepWCF.Visible = true;
                    radioBarcodeFromMES.Visible = false;
                    btnBarcodeFromScheduling.Visible = true;
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LJRDTD || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.HGJC || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JXSY)
            {
                // Only the second assignment to radioBarcodeFromMES takes effect, so the MES
                // barcode radio ends up visible.
                radioStepMES.Visible = true;
                radioStepWCF.Visible = false;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                radioBarcodeFromMES.Visible = false;
                radioBarcodeFromMES.Visible = true;

                lblBisReqInterval.Text = Common.Resource.Resource.timeintervalfromBIS;
                lblBisReqCount.Text = Common.Resource.Resource.maximumfromBIS;
            }
            else
            {
                // Any mode not matched above hides the MES, WCF and FTS options and keeps the
                // default BIS captions.
                radioStepMES.Visible = false;
                radioStepWCF.Visible = false;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                radioBarcodeFromMES.Visible = false;

                lblBisReqInterval.Text = Common.Resource.Resource.timeintervalfromBIS;
                lblBisReqCount.Text = Common.Resource.Resource.maximumfromBIS;
            }

            // LCell hides the thread-count and interval rows. ControlHidingSettings also hides
            // their panels for LCell.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LCell)
            {
                lblExportThreadCnt.Visible = false;
                textExportThreadCnt.Visible = false;
                lblExportUnit.Visible = false;
                lmtxtExpInterval.Visible = false;
                lblExpInterval.Visible = false;

            }

            // Any non-ATL mode loses the BIS step radio, the txt box and the BIS request rows,
            // whatever the chain above showed.
            if (!Common.SystemSet.IsAtl(_sysConfigParam.sysSet.StartModee))
            {
                radioStepBIS.Visible = false;
                checkLoadTxt.Visible = false;
                lblBisReqInterval.Visible = false;
                lblBisReqInterval.Visible = false;
                textBoxBisTime.Visible = false;
                lblBisReqIntervalUnit.Visible = false;
                lblBisReqCount.Visible = false;
                textBoxMaxCnt.Visible = false;
                lblBisCount.Visible = false;
            }

            // Runs after the non-ATL check, so JSJG gets the txt box and the BIS rows back. The
            // txt box value set here can still be overwritten by SetConfig's step and barcode
            // blocks.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JSJG)
            {
                checkLoadTxt.Visible = true;
                checkLoadTxt.Checked = _sysConfig.IsLoadTxt;

                lblBisReqInterval.Visible = true;
                textBoxBisTime.Visible = true;
                lblBisReqIntervalUnit.Visible = true;
                lblBisReqCount.Visible = true;
                textBoxMaxCnt.Visible = true;
                lblBisCount.Visible = true;

            }

            // FTS options take the MES slots: the step radio moves to (6,40) and the barcode radio
            // to (6,1).
            if (Common.SystemSet.IsLY3PtProj(_sysConfigParam.sysSet.StartModee))
            {
                radioStepFromFTS.Location = radioStepMES.Location;
                btnBarcodeFromFTS.Location = radioBarcodeFromMES.Location;
            }

            // The second BIS interval box is kept only for FTW modes.
            if (!Common.SystemSet.IsFTW(_sysConfigParam.sysSet.StartModee))
            {
                textBoxBisTime2.Visible = false;
            }

            if (Common.SystemSet.IsAtl(_sysConfigParam.sysSet.StartModee))
            {
                checkBoxStepID254.Visible = true;
                // Uses p as chosen above: ckb_ngDispose's slot, or the box's own slot in the
                // branch that shows the NG box.
                checkBoxStepID254.Location = p;
            }
            if (Common.SystemSet.IsALDETOR(_sysConfigParam.sysSet.StartModee) || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.JSWK2PT5 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.WLB)
            {
                // Shrinks the time group from the designer's 172 to 80. Rows placed from y 77
                // downward, such as the export count, the NG box and the 254 box, fall outside
                // that height.
                groupTimeSet.Height = 80;
            }

            // Shows the high/low group. The radios' enabled state follows checkBoxGroup's current
            // state, because SetConfig sets that box from IsGroup only after InitShow.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LY3PreformOCV)
            {
                grpGroup.Visible = true;
                radioButtonHightGroup.Visible = true;
                radioButtonLowGroup.Visible = true;
                if (this.checkBoxGroup.Checked)
                {
                    this.radioButtonHightGroup.Enabled = true;
                    this.radioButtonLowGroup.Enabled = true;
                }
                else
                {
                    this.radioButtonHightGroup.Enabled = false;
                    this.radioButtonLowGroup.Enabled = false;
                }
            }

            // These modes show the export-count row, the BIS-path option and the CSV conversion
            // controls, and hide the BIS step radio. All other modes hide the three BIS-path
            // controls.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ACYW
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ACYW2PT5
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZT)
            {
                ltxb_exportDataCount.Visible = true;
                lb_exportDataCount.Visible = true;
                lb_exportDataUnit.Visible = true;
                radioStepBIS.Visible = false;
                StepBisPathVisible();
                StepConvertVisible();
            }
            else
            {
                StepBisPathVisible(false);
            }

            // The whole-batch NG result panel is shown only for TSIQF and XZP.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.TSIQF || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XZP)
            {
                pnlSendRsult.Visible = true;
            }
            // Runs after the mode chain. The listed modes always end with the WCF step radio and
            // the scheduling barcode radio visible, placed at the MES slots (6,40) and (6,1).
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CL7
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LValidation
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ACLPT1
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ACYW
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ZT
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ACYW2PT5
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LY3PreformOCV
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WKHY260PT2
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JGJACJ_PT5
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WKH2PT7
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LY8
                || Common.SystemSet.IsFTW(_sysConfigParam.sysSet.StartModee))
            {
                radioStepWCF.Visible = true;
                btnBarcodeFromScheduling.Visible = true;

                radioStepWCF.Location = radioStepMES.Location;
                btnBarcodeFromScheduling.Location = radioBarcodeFromMES.Location;

            }

            // QH6PT2 shows the BIS path box and its button without radioStepBisPath. It places the
            // two labels 30 px right and 4 px down of the browse buttons, so (283,78) becomes
            // (313,82) and (283,150) becomes (313,154).
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.QH6PT2)
            {
                txtStepBisPath.Visible = true;
                btnStepBisPathSelPath.Visible = true;
                lblForm.Visible = true;
                lblCap.Visible = true;
                Point pl = this.btnSelStep.Location;
                pl.X += 30;
                pl.Y += 4;
                lblForm.Location = pl;
                pl = this.btnStepBisPathSelPath.Location;
                pl.X += 30;
                pl.Y += 4;
                lblCap.Location = pl;
                // Enabled here directly. StepBisPathCheck returns early for QH6PT2, so nothing
                // turns the button off again.
                btnStepBisPathSelPath.Enabled = true;
            }

            // The ML address panel is shown only for JSWK2PT5 and WLB, and is hidden in every
            // other mode.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JSWK2PT5 || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WLB)
                this.pnlMLNetworkAddr.Visible = true;
            else
                this.pnlMLNetworkAddr.Visible = false;

            // The detailed-data export panel appears only for TJ_Space modes. The designer hides
            // it otherwise.
            if (Common.SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
            {
                this.pnlDetailedData.Visible = true;
            }

            // The sampling panel appears only for QF2. The designer hides it otherwise.
            if(_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.QF2)
            {
                this.pnl100HZ.Visible = true;
            }
        }

        /// <summary>
        /// Opens a folder picker. On OK, FileName holds the chosen folder path. Cancel leaves the
        /// text unchanged. txtStepFolder is ReadOnly, so this button is the only way to change it.
        /// </summary>
        private void btnSelStep_Click(object sender, EventArgs e)
        {
            // The folder pickers on this page use the Windows API Code Pack dialog, because
            // WinForms OpenFileDialog cannot select a folder.
            CommonOpenFileDialog dialog = new CommonOpenFileDialog();
            dialog.IsFolderPicker = true;

            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                this.txtStepFolder.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Fills the ReadOnly barcode folder box. The button is enabled only while the custom
        /// barcode radio is checked and editing is allowed.
        /// </summary>
        private void btnSelBarcode_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog dialog = new CommonOpenFileDialog();
            dialog.IsFolderPicker = true;

            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                this.txtBarcode.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// The filter lists only .exe files. On OK the full file path is stored, and Cancel keeps
        /// the old path.
        /// </summary>
        private void btnCaliPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "*.exe|*.exe";
            dlg.Title = Common.Resource.Resource.LineConfigMdfText6;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.txtCaliPath.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Folder picker for the BIS step path. The box is also editable by hand while
        /// StepBisPathAttributeSet allows it.
        /// </summary>
        private void btnStepBisPathSelPath_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog dialog = new CommonOpenFileDialog();
            dialog.IsFolderPicker = true;

            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                this.txtStepBisPath.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Acts only when _enableEdit is set. Without edit rights the browse button keeps its
        /// current state, which is disabled from the designer.
        /// </summary>
        private void btnStepCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (_enableEdit)
            {
                if (btnStepCustom.Checked)
                    btnSelStep.Enabled = true;
                else
                    btnSelStep.Enabled = false;
            }
        }

        /// <summary>
        /// Same gating as the step handler. The barcode browse button follows the custom radio only
        /// while editing is allowed.
        /// </summary>
        private void btnBarcodeCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (_enableEdit)
            {
                if (btnBarcodeCustom.Checked)
                    btnSelBarcode.Enabled = true;
                else
                    btnSelBarcode.Enabled = false;
            }
        }

        /// <summary>
        /// 刷新界面语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Sets every caption from Common.Resource.Resource. InitShow later replaces the BIS
            // interval and count captions for several start modes.
            this.checkBoxIsPresChgeFormation.Text = Common.Resource.Resource.LineConfigText1;
            this.lblCaliPath.Text = Common.Resource.Resource.LineConfigText2;
            this.lblExpInterval.Text = Common.Resource.Resource.LineConfigText3;
            this.lblBackAll.Text = Common.Resource.Resource.LineConfigText4;
            this.lblExportThreadCnt.Text = Common.Resource.Resource.numberofexportthreads;          
            this.groupBarcode.Text = Common.Resource.Resource.barcode;
            
            btnBarcodeFromFTS.Text = Common.Resource.Resource.LineConfigText6;
            checkLoadTxt.Text = Common.Resource.Resource.LineConfigText7;
            radioBarcodeFromMES.Text = Common.Resource.Resource.LineConfigText8;
            btnBarcodeCustom.Text = Common.Resource.Resource.SpecifiedPath;
            btnBarcodeFromScheduling.Text = Common.Resource.Resource.LineConfigText10;
            
            groupStep.Text = Common.Resource.Resource.StepFile;
            radioStepFromFTS.Text = Common.Resource.Resource.getstepfilepathfromFTS;
            radioStepMES.Text = Common.Resource.Resource.getworkstepfilefromMES;
            radioStepBIS.Text = Common.Resource.Resource.getstepfilepathfromBIS;
            lblIFactoryURL.Text = Common.Resource.Resource.LineConfigText14;
            btnStepCustom.Text = Common.Resource.Resource.LineConfigText15;
            btnStepFromStf.Text = Common.Resource.Resource.LineConfigText16;
            lblTrayIDAndRetestPath.Text = Common.Resource.Resource.LineConfigText17;
            checkBoxDebug.Text = Common.Resource.Resource.LineConfigText18;

            lblBackUpPath.Text = Common.Resource.Resource.LineConfigText19;
            groupTimeSet.Text = Common.Resource.Resource.M352Resource14;
            lb_exportDataUnit.Text = Common.Resource.Resource.group;
            lb_exportDataCount.Text = Common.Resource.Resource.LineConfigText21;
            lblBisCount.Text = Common.Resource.Resource.Times;

            lblCompressInterval.Text = Common.Resource.Resource.compressioninterval;
            lblCompressIntervalUnit.Text = Common.Resource.Resource.days;
            // These two captions are the defaults. The mode branches in InitShow may replace them
            // with other resource captions.
            lblBisReqInterval.Text = Common.Resource.Resource.timeintervalfromBIS;
            lblBisReqCount.Text = Common.Resource.Resource.maximumfromBIS;

            lblBisReqIntervalUnit.Text = Common.Resource.Resource.Second;
            ckb_ngDispose.Text = Common.Resource.Resource.LineConfigText25;

            checkBoxGetRetestPath.Text = Common.Resource.Resource.LineConfigText26;

            groupStepxjtn.Text = Common.Resource.Resource.StepFile;
            lblfix1stepfile.Text = Common.Resource.Resource.fix1FilePath + ":";
            lblfix2stepfile.Text = Common.Resource.Resource.fix2FilePath + ":";

            checkBoxStepID254.Text = Common.Resource.Resource.StepID254;
            radioStepWCF.Text = Common.Resource.Resource.getworkstepfilefromWCF;

            ckbShowWndSelect.Text = Common.Resource.Resource.ShowWndSelect;

            radioStepBisPath.Text = Common.Resource.Resource.StepBisPath;

            checkBoxPressDouble.Text = Common.Resource.Resource.PressDouble;            
            grpAdvancedProtectionParam.Text = Common.Resource.Resource.AdvancedProtectionParameters;
            rbDefaultPath.Text = Common.Resource.Resource.TheDefaultPath;
            rbSpecifiedPath.Text = Common.Resource.Resource.SpecifiedPath;


            this.checkBoxSendResult.Text = Common.Resource.Resource.NoResultsForAllNG;
            // The tooltip text is a fixed literal and not a resource string, so it does not follow
            // the language switch.
            this.toolTip1.SetToolTip(checkBoxSendResult, "防呆->NG通道个数不能为0");

            this.labUnitSecond.Text = Common.Resource.Resource.Second;
            this.labLineStatusChangeInterval.Text = Common.Resource.Resource.LineStatusChangeInterval;

            btnStepConvert.Text = Common.Resource.Resource.CSVProcessConversion;
            lblMLNetworkAddr.Text = Common.Resource.Resource.MLNetworkAddr + ":";

            // The caption is built by joining two resource strings with no separator between them.
            this.checkBoxDetailedData.Text = Common.Resource.Resource.export + Common.Resource.Resource.SingleChannelDetailedData;


        }

        /// <summary>
        /// Fills the ReadOnly fixture-one box. Cancel keeps the old path.
        /// </summary>
        private void btnfix1stepfile_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog dialog = new CommonOpenFileDialog();
            dialog.IsFolderPicker = true;

            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                this.textfix1stepfile.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Fills the ReadOnly fixture-two box. Cancel keeps the old path.
        /// </summary>
        private void btnfix2stepfile_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog dialog = new CommonOpenFileDialog();
            dialog.IsFolderPicker = true;

            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                this.textfix2stepfile.Text = dialog.FileName;
            }
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        /// <summary>
        /// txtCsvStepFolder is ReadOnly, so this picker is the only way to set the CSV folder. The
        /// button is enabled only while CSV conversion is selected.
        /// </summary>
        private void btnCsvSelStep_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog dialog = new CommonOpenFileDialog();
            dialog.IsFolderPicker = true;

            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                this.txtCsvStepFolder.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// CSV工步转换
        /// </summary>
        private void btnStepConvert_CheckedChanged(object sender, EventArgs e)
        {
            // Gated by _enableEdit. SetConfig therefore calls StepConvertCheck itself after
            // restoring the radio.
            if (_enableEdit)
            {
                StepConvertCheck();
            }
        }

        /// <summary>
        /// 控制隐藏设置
        /// 工步文件夹
        /// 条码文件夹
        /// 隐藏调试模式
        /// 隐藏导出路径
        /// 隐藏导出间隔
        /// 隐藏复测信息获取路径 
        /// 隐藏10PPM化成和容量托盘编号、复测信息获取路径
        /// 隐藏共享导出存储路径
        /// 隐藏校准软件路径
        /// 隐藏是否变压化成
        /// 隐藏备份数据路径
        /// 时间设置
        /// </summary>
        private void ControlHidingSettings()
        {
            // Decides the visibility of the whole panels and groups by start mode. The step-file
            // group is hidden for the listed modes and shown for all others.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PRIRALORSmallBti
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JGJACJ_XJQHP3A 
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JSWK2PT5 
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WLB 
                || Common.SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
            {
                this.groupStep.Visible = false;
            }
            else
            {
                this.groupStep.Visible = true;
            }

            // The fixture step group, which the designer hides, is shown only for
            // PRIRALORSmallBti.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PRIRALORSmallBti)
            {
                groupStepxjtn.Visible = true;
            }
            else
            {
                this.groupStepxjtn.Visible = false;
            }

            // The barcode group is hidden for the listed modes and shown otherwise.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LCell
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JGJACJ_XJQHP3A 
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JSWK2PT5
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DBCM
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BrepBoehmPouch
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WL3
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WLB)
            {
                this.groupBarcode.Visible = false;
            }
            else
            {
                this.groupBarcode.Visible = true;
            }
            // The debug panel is hidden for LCell, JGJACJ_XJQHP3A and FL.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LCell || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JGJACJ_XJQHP3A || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FL)
            {
                this.pnlDebug.Visible = false;
            }
            else
            {
                this.pnlDebug.Visible = true;

            }
            // LCell and FL hide the export thread and interval panels. InitShow also hides their
            // inner controls for LCell.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LCell || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FL)
            {
                this.pnlExportThreadCnt.Visible = false;
                this.pnlExpInterval.Visible = false;
            }
            else
            {
                this.pnlExportThreadCnt.Visible = true;
                this.pnlExpInterval.Visible = true;

            }

            bool bVisible = false;
            // The tray-ID and retest panel shows for ALDETOR modes that are not 10PPM logistics.
            // JGJACJ_XJQHP3A and QH6PT2 are then forced to hidden.
            if (Common.SystemSet.IsALDETOR(_sysConfigParam.sysSet.StartModee) && !Common.SystemSet.Is10PPMLogistics(_sysConfigParam.sysSet.StartModee))
            {
                // Set from the ALDETOR check above. The next check can still clear it.
                bVisible = true;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.JGJACJ_XJQHP3A)
            {
                bVisible = false;
            }

            if (bVisible)
            {
                this.pnlTrayIDAndRetestPath.Visible = true;
            }
            else
            {
                this.pnlTrayIDAndRetestPath.Visible = false;
            }

            // QH6PT2 overrides the result above and hides the tray-ID panel. It also shrinks the
            // time group to 80, as InitShow does for ALDETOR modes.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.QH6PT2)
            {
                this.pnlTrayIDAndRetestPath.Visible = false;
                this.groupTimeSet.Height = 80;

            }

            // Starts false, so modes matched by neither branch below hide the share-path panel.
            bool bVisibleLatest = false;
            if (Common.SystemSet.IsALDETOR(_sysConfigParam.sysSet.StartModee))
            {
                // The share path is shown for ALDETOR modes apart from the listed projects. These
                // are the same projects that InitShow relabels the tray-ID path for.
                if (_sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.CL3 && !Common.SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee) && !Common.SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee) && !Common.SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee) && _sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.QF2 && _sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.QH6_2)
                {
                    bVisibleLatest = true;
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JSWK2PT5 || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WLB)
            {
                // JSWK2PT5 and WLB also show the share path.
                bVisibleLatest = true;
            }
            // JGJACJ_XJQHP3A is forced to hidden, overriding both branches above.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.JGJACJ_XJQHP3A)
            {
                bVisibleLatest = false;
            }
            if (bVisibleLatest)
            {
                this.pnlSharePath.Visible = true;
            }
            else
            {
                this.pnlSharePath.Visible = false;
            }

            // The calibration path panel is shown only for CL3 and AQ.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CL3 || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.AQ)
            {
                this.pnlCaliPath.Visible = true;
            }
            else
            {
                this.pnlCaliPath.Visible = false;
            }

            // The pressure-change formation box is shown only for WKHY260PT2.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WKHY260PT2)
            {
                this.pnlIsPresChgeFormation.Visible = true;
            }
            else
            {
                this.pnlIsPresChgeFormation.Visible = false;
            }

           
            // The backup path panel is hidden for FL and TJ_Space and shown for every other mode.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FL || Common.SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
            {
                pnlBackUpBox.Visible = false;
            }
            else
            {
                pnlBackUpBox.Visible = true;
            }

            // The barcode backup group is shown only for M2 modes.
            if (Common.SystemSet.IsM2(_sysConfigParam.sysSet.StartModee))
            {
                grpBackUpBar.Visible = true;
            }
            else
            {
                grpBackUpBar.Visible = false;
            }

            // The retest path box is hidden only for JGJACJ_XJQHP3A.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JGJACJ_XJQHP3A)
            {
                this.pnlGetRetestPath.Visible = false;
            }
            else
            {
                this.pnlGetRetestPath.Visible = true;
            }

            // The manual step-path box is shown only for the four listed XJ modes.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XJ_AGV
                ||_sysConfigParam.sysSet.StartModee==Common.SystemSet.StartMode.XJ_AAGV
                ||_sysConfigParam.sysSet.StartModee==Common.SystemSet.StartMode.XJ_QHPoint
                ||_sysConfigParam.sysSet.StartModee==Common.SystemSet.StartMode.XJ_PPM)
                this.ckbMselectxml.Visible = true;
            else
                this.ckbMselectxml.Visible = false;

            // Called last, after InitShow and the checks above have set every Visible flag. It is
            // passed the whole form.
            this.InitHideAutomaticLayout(this);

        }

        /// <summary>
        /// 从BIS获取检测右侧出现组件效果
        /// </summary>
        private void btnStepBisPath_CheckedChanged(object sender, EventArgs e)
        {
            // Re-applies the read-only and enabled state whenever the BIS-path radio changes,
            // including during SetConfig.
            StepBisPathCheck();
        }

        /// <summary>
        /// 从bis获取检测的
        /// </summary>
        private void StepBisPathCheck()
        {
            // QH6PT2 returns early, so the enabled button and editable box set up by InitShow stay
            // as they are, whatever the radio state.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.QH6PT2)
            {
                return;
            }
            if (radioStepBisPath.Checked)
                StepBisPathAttributeSet();
            else
                StepBisPathAttributeSet(false);
        }
        /// <summary>
        /// 切换控件属性
        /// </summary>
        /// <param name="bCheck"></param>
        private void StepBisPathAttributeSet(bool bCheck = true)
        {
            // True makes the path box editable and enables its browse button. False makes the box
            // read-only and disables the button.
            txtStepBisPath.ReadOnly = !bCheck;

            btnStepBisPathSelPath.Enabled = bCheck;
        }

        /// <summary>
        /// 被检测控件的显示影藏
        /// </summary>
        /// <param name="bVisible"></param>
        private void StepBisPathVisible(bool bVisible=true)
        {
            // Shows or hides the BIS-path radio, box and button together. The default is to show
            // them.
            radioStepBisPath.Visible = bVisible;
            txtStepBisPath.Visible = bVisible;
            btnStepBisPathSelPath.Visible = bVisible;
        }

        /// <summary>
        /// 工步转换的
        /// </summary>
        /// <param name="bVisible"></param>
        private void StepConvertVisible(bool bVisible = true)
        {
            // Shows or hides the four CSV conversion controls together. The default is to show
            // them.
            btnStepConvert.Visible = bVisible;
            txtCsvStepFolder.Visible = bVisible;
            btnCsvSelStep.Visible = bVisible;
            checkBoxPressDouble.Visible = bVisible;
        } 
        
        /// <summary>
        /// 工步转换是否可用
        /// </summary>
        private void StepConvertCheck()
        {
            // Only the browse button and the press-double box follow the radio. txtCsvStepFolder
            // stays ReadOnly, so the folder is set only through the browse button.
            bool csvcheck = btnStepConvert.Checked;

            btnCsvSelStep.Enabled = csvcheck;
            checkBoxPressDouble.Enabled = csvcheck;
        }

        /// <summary>
        /// Not gated by _enableEdit, unlike the step and barcode handlers. The high/low radios
        /// follow the box even when the user cannot edit.
        /// </summary>
        private void checkBoxGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxGroup.Checked)
            {
                this.radioButtonHightGroup.Enabled = true;
                this.radioButtonLowGroup.Enabled = true;
            }
            else
            {
                this.radioButtonHightGroup.Enabled = false;
                this.radioButtonLowGroup.Enabled = false;
            }
        }

        /// <summary>
        /// Also not gated by _enableEdit. Selecting the specified path makes the box typeable and
        /// enables the browse button, and any other choice locks both.
        /// </summary>
        private void rbSpecifiedPath_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSpecifiedPath.Checked)
            {
                this.btnSpecifiedPath.Enabled = true;
                this.txtSpecifiedPath.ReadOnly = false;
            }
            else
            {
                this.btnSpecifiedPath.Enabled = false;
                this.txtSpecifiedPath.ReadOnly = true;
            }
        }

        private void btnSpecifiedPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // The "*.xml*" pattern matches any extension that starts with xml. On OK the full file
            // path replaces the box text.
            dlg.Filter = "高级保护参数(*.xml*)|*.xml*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.txtSpecifiedPath.Text = dlg.FileName;
            }
        }
    }
}
