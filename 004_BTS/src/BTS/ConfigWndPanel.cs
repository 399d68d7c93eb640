/*
 * Hosts the settings dialog's embedded sub-forms and its start-mode choices. The constructor
 * stores the network client and system config and loads the localized captions. Init() places each
 * sub-form inside its panel as a child control, stacks forms that share a panel, sizes each panel
 * to fit and routes every form's OnClicked to that panel's click handler. A start-mode radio box
 * is created for an enum value only when the registry data allows that mode or client debug mode
 * is on, and it is kept in _dicStartMode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Drawing;
using BTS.MenuBarView.Config;
using BTS.MenuBarView;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        /// <summary>
        /// Its StartMode list decides which start-mode boxes Init(t) creates. A replacement
        /// assigned through BtsRegedit affects that filtering only if set before Init() runs.
        /// </summary>
        private Regedit.BTSRegedit _btsRegedit = new Regedit.BTSRegedit();
        public Regedit.BTSRegedit BtsRegedit
        {
            get { return _btsRegedit; }
            set { _btsRegedit = value; }
        }
        private string _User = string.Empty;
        public string User
        {
            get { return _User; }
        }
        /// <summary>
        /// Sub-forms created along with the dialog; Init() embeds each one into a panel instead of
        /// showing it as its own window.
        /// </summary>
        private ConfigBarcode _barcodeWnd = new ConfigBarcode();
        private ConfigDownload _downloadWnd = new ConfigDownload();
        private ConfigDownload2 _downloadWnd2 = new ConfigDownload2();
        private ConfigDownload3 _downloadWnd3 = new ConfigDownload3();
        private ConfigStay _stayWnd = new ConfigStay();
        private ConfigStay2 _stayWnd2 = new ConfigStay2();
        private ConfigStay3 _stayWnd3 = new ConfigStay3();
        private ConfigStep _stepWnd = new ConfigStep();
        private ConfigStep1 _stepWnd1 = new ConfigStep1();
        private ConfigStep2 _stepWnd2 = new ConfigStep2();
        private ConfigStep3 _stepWnd3 = new ConfigStep3();
        private ConfigStep4 _stepWnd4 = new ConfigStep4();
        private ConfigDisplay _displayWnd = new ConfigDisplay();
        private ConfigDisplay2 _displayWnd2 = new ConfigDisplay2();
        private ConfigQuavilor _quavilorWnd = new ConfigQuavilor();
        private ConfigPush _pushWnd = new ConfigPush();
        private ConfigUpgrade _upgradeWnd = new ConfigUpgrade();
        private ConfigPopup _popupWnd = new ConfigPopup();
        private ConfigC_LabAPI _C_LabApiWnd = new ConfigC_LabAPI();
        /// <summary>
        /// One box per allowed start mode, keyed by mode; a later Init for the same mode replaces
        /// the entry.
        /// </summary>
        Dictionary<Common.SystemSet.StartMode, CheckBoxStartMode> _dicStartMode = new Dictionary<Common.SystemSet.StartMode, CheckBoxStartMode>();

        #region
        /// <summary>
        /// The config is stored here before anything reads it. Init() later uses
        /// _sysConfig.sysSet.StartModee to decide whether the third stay form is embedded.
        /// </summary>
        public ConfigWnd(Network.Client client, Common.SysConfigParam sysConfig)
        {
            this.InitializeComponent();
            this._client = client;

            this.Icon = Common.ProgramImage.Icon;
            this._sysConfig = sysConfig;
            this.RefreshLanguage();

        }

        /// <summary>
        /// A Form must have TopLevel set to false before it can be added to another control's
        /// Controls, so that comes first. The panel height is set to this form's height, and panels
        /// holding several forms are resized again by Init().
        /// </summary>
        private void Init(PanelEx panel, Form dlg)
        {
            dlg.TopLevel = false;

            panel.Text = string.Empty;
            panel.Controls.Add(dlg);
            dlg.Location = new Point(0, 0);
            panel.Height = dlg.Height;
            dlg.Show();
        }

        private void Init(Common.SystemSet.StartMode t)
        {
            // Modes absent from the registry list are skipped, unless client debug mode is on, in
            // which case every mode passed in gets a box.
            if (!_btsRegedit.StartMode.Contains((int)t) && !Common.TestSimuIni.IsBTSClientDebug())
            {
                return;
            }
            CheckBoxStartMode cbsm = new CheckBoxStartMode(t);
            cbsm.BackgroundStyle.CornerType = eCornerType.Square;
            cbsm.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            // Every box starts hidden at the same point in panelStartMode; this method only
            // creates, wires and registers it.
            cbsm.Location = new Point(29, 415);
            cbsm.Name = t.ToString();
            cbsm.AutoSize = true;
            cbsm.Style = eDotNetBarStyle.StyleManagerControlled;
            cbsm.Visible = false;
            cbsm.CheckedChanged += new EventHandler(this.checkBoxStartMode_CheckedChanged);
            cbsm.Click += new EventHandler(panelStartMode_Click);
            panelStartMode.Controls.Add(cbsm);
            _dicStartMode[t] = cbsm;
        }

        private void Init()
        {

            this.Init(panelBarcode, _barcodeWnd);
            _barcodeWnd.OnClicked += new EventHandler(panelBarcode_Click);


            this.Init(panelDownload, _downloadWnd);
            _downloadWnd.OnClicked += new EventHandler(panelDownload_Click);

            this.Init(panelDownload, _downloadWnd2);
            _downloadWnd2.OnClicked += new EventHandler(panelDownload_Click);

            this.Init(panelDownload, _downloadWnd3);
            _downloadWnd3.OnClicked += new EventHandler(panelDownload_Click);

            // Forms sharing a panel are stacked, with each Location set to the Bottom of the form
            // above, and the panel height is the sum of their heights.
            this.panelDownload.Height = _downloadWnd.Height + _downloadWnd2.Height + _downloadWnd3.Height;
            _downloadWnd2.Location = new Point(0, _downloadWnd.Bottom);
            _downloadWnd3.Location = new Point(0, _downloadWnd2.Bottom);

            this.Init(panelTray, _stayWnd);
            _stayWnd.OnClicked += new EventHandler(panelTray_Click);

            this.Init(panelTray, _stayWnd2);
            _stayWnd2.OnClicked += new EventHandler(panelTray_Click);
            _stayWnd2.Location = new Point(0, _stayWnd.Height);
            // The third stay form is embedded only in debug mode or the JuLi start mode. Otherwise
            // its height is set to 0, so the sum below leaves room for two forms only.
            if (!Common.TestSimuIni.IsBTSClientDebug() && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.JuLi)
            {
                _stayWnd3.Height = 0;
            }
            else
            {
                this.Init(panelTray, _stayWnd3);
                _stayWnd3.OnClicked += new EventHandler(panelTray_Click);
                _stayWnd3.Location = new Point(0, _stayWnd.Height + _stayWnd2.Height);
            }
            this.panelTray.Height = _stayWnd.Height + _stayWnd2.Height + _stayWnd3.Height;

            this.Init(panelStep, _stepWnd);
            _stepWnd.OnClicked += new EventHandler(panelStep_Click);

            this.Init(panelStep, _stepWnd1);
            _stepWnd1.OnClicked += new EventHandler(panelStep_Click);

            this.Init(panelStep, _stepWnd2);
            _stepWnd2.OnClicked += new EventHandler(panelStep_Click);

            this.Init(panelStep, _stepWnd3);
            _stepWnd3.OnClicked += new EventHandler(panelStep_Click);

            this.Init(panelStep, _stepWnd4);
            _stepWnd4.OnClicked += new EventHandler(panelStep_Click);

            _stepWnd1.Location = new Point(0, _stepWnd.Bottom);
            _stepWnd2.Location = new Point(0, _stepWnd1.Bottom);
            _stepWnd3.Location = new Point(0, _stepWnd2.Bottom);
            _stepWnd4.Location = new Point(0, _stepWnd3.Bottom);
            // The height follows the Bottom of the last stacked step form, which equals the five
            // heights added together because the first form sits at 0.
            this.panelStep.Height = _stepWnd4.Bottom;

            this.Init(panelDisplay, _displayWnd);
            _displayWnd.OnClicked += new EventHandler(panelDesplay_Click);

            this.Init(panelDisplay, _displayWnd2);
            _displayWnd2.OnClicked += new EventHandler(panelDesplay_Click);

            this.panelDisplay.Height = _displayWnd.Height + _displayWnd2.Height;
            _displayWnd2.Location = new Point(0, _displayWnd.Bottom);

            this.Init(pnlQuavilorMESConfig, _quavilorWnd);
            _quavilorWnd.OnClicked += new EventHandler(pnlQuavilorMESConfig_Click);

            this.Init(pnlWELNOTROConfig, _pushWnd);
            _pushWnd.OnClicked += new EventHandler(pnlWELNOTROConfig_Click);

            this.Init(panelUpgrade, _upgradeWnd);
            _upgradeWnd.OnClicked += new EventHandler(panelUpgrade_Click);

            this.Init(panelPopUp, _popupWnd);
            _popupWnd.OnClicked += new EventHandler(panelPopup_Click);

            this.Init(panelC_LabApi, _C_LabApiWnd);
            _C_LabApiWnd.OnClicked += new EventHandler(panelC_LabApi_Click);

            // Layout is suspended while the boxes are added, then resumed with false so that no
            // immediate layout pass is forced.
            this.panelStartMode.SuspendLayout();
            //最后一个现在为106
            for (Common.SystemSet.StartMode m = Common.SystemSet.StartMode.CommonSetOcv; m < (Common.SystemSet.StartMode)106; ++m)
            {
                // The loop steps through every enum integer from CommonSetOcv up to 105, whether
                // or not a name is defined for it. Only BlueOCV_Cell is skipped here; every other
                // value is filtered by Init(t).
                if (m != Common.SystemSet.StartMode.BlueOCV_Cell)
                {
                    this.Init(m);
                }
            }
            this.panelStartMode.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Captions come from the resource strings and follow the culture those resources resolve
        /// to. The constructor calls this after InitializeComponent, so the controls already exist.
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.sysSet;
            this.btnItemTypeStartMode.Text = Common.Resource.Resource.startMode;
            this.lblStartMode.Text = Common.Resource.Resource.startMode;
            this.btnItemTypeBarcode.Text = Common.Resource.Resource.barcode;
            this.btnItemTypeDownload.Text = Common.Resource.Resource.dataDownload;
            this.btnItemTypeStay.Text = Common.Resource.Resource.staySet;
            this.btnItemTypeStep.Text = Common.Resource.Resource.editStepFile;
            this.btnItemTypeDisplay.Text = Common.Resource.Resource.displaySetting;
            this.btnItemTypeQuavilorMESConfig.Text = Common.Resource.Resource.QuavilorMESConfig;
            this.btnItemTypeUpgrade.Text = Common.Resource.Resource.upgradeSet;
            this.btnItemTypePopup.Text = Common.Resource.Resource.PopUpPrtSet;
            this.btnOK.Text = Common.Resource.Resource.save;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
            this.btnImport.Text = Common.Resource.Resource.import;
            this.btnExport.Text = Common.Resource.Resource.export;
        }
    }
}
