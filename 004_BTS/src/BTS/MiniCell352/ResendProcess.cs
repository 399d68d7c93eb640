/*
 * Shows a dialog that sets how one fixture's process is resent: by fixture number alone, by a
 * barcode file plus a step file, or by a test-name directory plus a step file. The caller must set
 * FixtureID, ListFixStatus and AutoLinee before the form loads, because InitParameter indexes the
 * list with the fixture number and asks the auto line whether a barcode source box should be
 * shown. Each radio handler shows or hides input rows and sets resendType. OK checks the inputs
 * with CheckResendInfo, builds a ResendInfo with GetResend, stores it on the current fixture
 * status and closes the dialog with DialogResult.OK. Picking a test-name directory can switch the
 * current fixture to another one; clearing that directory switches it back.
 */
using AutoLine;
using Common;
using Common.Resource;
using DevComponents.DotNetBar.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 重发流程
    /// </summary>
    public partial class ResendProcess : Form
    {
        /// <summary>
        /// 系统配置
        /// </summary>
        private SysConfigParam _sysConfig;
        /// <summary>
        /// 所在夹具编号
        /// </summary>
        private int _fixID;
        /// <summary>
        /// 夹具状态
        /// </summary>
        private FixtureStatus _fixStatus;
        /// <summary>
        /// 自动线状态
        /// </summary>
        private AutoLine.AutoLine _autoLine;
        /// <summary>
        /// 当前重发类型
        /// </summary>
        public FixtureStatus.ResendType resendType;

        /// <summary>
        /// 当前夹具状态
        /// </summary>
        public FixtureStatus fix
        {
            // Returns _fixStatus, which is null until InitParameter runs; after a test-name
            // directory is chosen it can belong to a different fixture than FixtureID.
            get { return _fixStatus; }
        }

        /// <summary>
        /// One-based fixture number: InitParameter and btnClearTestName_Click read
        /// ListFixStatus[FixtureID - 1], so 1 selects the first entry. It must be set before the
        /// form loads.
        /// </summary>
        public int FixtureID
        {
            get { return _fixID; }
            set { _fixID = value; }
        }

        /// <summary>
        /// 自动线类对象引用
        /// </summary>
        public AutoLine.AutoLine AutoLinee
        {
            get { return _autoLine; }
            set { _autoLine = value; }
        }

        /// <summary>
        /// 条码文件
        /// </summary>
        public string strBarcodeFile { get; set; }

        /// <summary>
        /// Statuses of all fixtures, indexed by fixture number minus one; its Count also bounds the
        /// fixture number taken from a test-name directory.
        /// </summary>
        public System.Collections.Generic.List<FixtureStatus> ListFixStatus
        {
            get { return _listFixStatus; }
            set { _listFixStatus = value; }
        }
        private System.Collections.Generic.List<FixtureStatus> _listFixStatus;

        /// <summary>
        /// 获取或设置 是否显示条码源选项界面
        /// </summary>
        private bool bShowBarSrc { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sysConfig">系统配置</param>
        public ResendProcess(SysConfigParam sysConfig)
        {
            // RefreshLanguage runs after InitializeComponent because it overwrites the designer's
            // texts with localized resource strings.
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
            // The configuration is read only later, in CheckResendInfo when OK is pressed.
            _sysConfig = sysConfig;
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            this.lbltxtBarCodeSrc.Text = Resource.BarSource;
            this.labeltxtBarcodeFile.Text = Resource.barcode + Resource.file;
            this.labeltxtStepFile.Text = Resource.StepFile;
            this.labeltxtTestName.Text = Resource.Cataloging;
            this.btnOK.Text = Resource.ok;
            this.btnCancel.Text = Resource.cancel;

            // A chained assignment gives all three clear buttons the same text.
            this.btnClearBarcode.Text = this.btnClearStep.Text = this.btnClearTestName.Text = Resource.Clear;
            this.groupPanelSelectResendType.Text = Resource.ResendType;
            this.radioButtonFixID.Text = Resource.SelectFixID;
            this.radioButtonBarcodeAndStep.Text = Resource.SelectBarcodeAndStep;
            this.radioButtonTestNameAndStep.Text = Resource.SelectTestNameAndStep;
        }

        /// <summary>
        /// 刷新标题
        /// </summary>
        private void RefreshTitle()
        {
            // Puts the fixture label directly before the number, then a space, then the dialog
            // title; it reads fix, so the title follows the fixture picked from a test-name
            // directory.
            this.Text = string.Format("{0}{1} {2}", Resource.fixture, fix.FixtureID, Resource.ResendProcess);
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResendProcess_Load(object sender, EventArgs e)
        {
            // Errors are logged and not rethrown, so the form still opens.
            try
            {
                InitParameter();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ResendProcess_Load()异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        public void InitParameter()
        {
            try
            {
                // A FixtureID of 0 or above the list Count throws; the catch below logs it and
                // _fixStatus stays null.
                _fixStatus = ListFixStatus[FixtureID - 1];

                // bShowBarSrc is computed once here and reused by every radio handler and by
                // GetResend.
                bShowBarSrc = AutoLinee.IsSoftCapFix(_fixStatus);
                HideBarcodeSrc(!bShowBarSrc);

                RefreshTitle();
                // Checking the radio button raises its CheckedChanged handler, which sets panel
                // visibility and resendType; it must run after bShowBarSrc is set because the
                // handler reads it.
                radioButtonFixID.Checked = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("InitComboBox " + ex.ToString());
            }
        }

        /// <summary>
        /// 选择条码文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBarcodeFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // Only .csv files are listed.
            dlg.Filter = string.Format("{0}(*.csv)|*.csv", Resource.barcode + Resource.file);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtBarcodeFile.Text = dlg.FileName;
                // Only the file name is kept here, while the text box shows the full path.
                strBarcodeFile = dlg.SafeFileName;
            }
        }

        /// <summary>
        /// 选择工步文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStepFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // Only .xml files are listed; the chosen path is kept only in the text box and read
            // back in GetResend.
            dlg.Filter = string.Format("{0}(*.xml)|*.xml", Resource.StepFile);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtStepFile.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// 选择化成目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestName_Click(object sender, EventArgs e)
        {
            Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog dlg = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
            // As a folder picker, the dialog's FileName returns the chosen directory path.
            dlg.IsFolderPicker = true;

            if (dlg.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
            {
                txtTestName.Text = dlg.FileName;
                // Only in test-name mode does a chosen directory change the current fixture and
                // fill the barcode path; in any other mode only the text box is set.
                if (this.resendType == FixtureStatus.ResendType.ResendTestNameAndStep)
                {
                    // The auto line turns the directory into a test name and then into a fixture
                    // number.
                    string strDataDir = AutoLinee.GetTestName(txtTestName.Text);
                    int nDestFixID = AutoLinee.GetFixIdFromTestName(strDataDir);
                    // When the numbers differ, Yes stops here and keeps the previous fixture,
                    // although the text box already shows the new directory; No goes on and
                    // switches to the directory's fixture.
                    if (nDestFixID != FixtureID)
                    {
                        if (MessageBox.Show("选择的化成目录和当前使用的夹具号不一致,是否重新选择!", Resource.tip, System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    // A number outside 1..Count stops before indexing the list, so _fixStatus
                    // stays unchanged.
                    if (nDestFixID < 1 || nDestFixID > ListFixStatus.Count)
                    {
                        return;
                    }
                    // From here on, OK writes the resend info onto this fixture's status, not onto
                    // the one given by FixtureID.
                    _fixStatus = ListFixStatus[nDestFixID - 1];
                    // The barcode file is derived from the directory: for example, directory
                    // D:\Data\T1 with fixture 5 gives D:\Data\T1\Fixture5.csv.
                    txtBarcodeFile.Text = string.Format(@"{0}\Fixture{1}.csv", txtTestName.Text, nDestFixID);
                    RefreshTitle();
                }
            }
        }

        /// <summary>
        /// 确认重发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Invalid input returns and leaves the dialog open for correction.
                if (!CheckResendInfo())
                {
                    return;
                }
                // The result goes onto the current fixture status, which a test-name directory may
                // have switched.
                this.fix.ResendInfoTask = GetResend();

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnOK_Click()异常:{0}", ex.ToString()));
            }
            // This is also reached after a logged exception, so the dialog then closes with OK.
            this.Close();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消重发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting DialogResult makes ShowDialog return Cancel.
            this.Close();
        }

        /// <summary>
        /// 重发类型为选择夹具号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonFixID_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonFixID.Checked)
                {
                    // In fixture-number mode every file row is hidden, so the parameter panel is
                    // shown only when the barcode source box would be visible.
                    groupPanelParameter.Visible = bShowBarSrc;
                    HideBarcode(true);
                    HideStep(true);
                    HideTestName(true);
                    HideBarcodeSrc(!bShowBarSrc);


                    resendType = FixtureStatus.ResendType.ResendFixtureID;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("radioButtonFixID_CheckedChanged()异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 重发选择条码、工步文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonBarcodeAndStep_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonBarcodeAndStep.Checked)
                {
                    // Re-enables the barcode browse and clear buttons, which test-name mode
                    // disables.
                    groupPanelParameter.Visible = true;
                    EnableBarcode(true);
                    HideBarcode(false);
                    HideStep(false);
                    HideTestName(true);
                    HideBarcodeSrc(!bShowBarSrc);


                    resendType = FixtureStatus.ResendType.ResendBarcodeAndStep;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("radioButtonBarcodeAndStep_CheckedChanged()异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 重发选择化成目录和工步文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonTestNameAndStep_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonTestNameAndStep.Checked)
                {
                    groupPanelParameter.Visible = true;
                    HideBarcode(false);
                    // In test-name mode the barcode row stays visible but cannot be browsed or
                    // cleared; btnTestName_Click fills it from the directory. The barcode source
                    // box is hidden whatever bShowBarSrc is.
                    EnableBarcode(false);
                    HideStep(false);
                    HideTestName(false);
                    HideBarcodeSrc(true);


                    resendType = FixtureStatus.ResendType.ResendTestNameAndStep;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("radioButton2_CheckedChanged()异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 清空条码信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearBarcode_Click(object sender, EventArgs e)
        {
            // Only the text box is cleared; strBarcodeFile keeps the last chosen name.
            txtBarcodeFile.Text = string.Empty;
        }

        /// <summary>
        /// 清空工作文件信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearStep_Click(object sender, EventArgs e)
        {
            txtStepFile.Text = string.Empty;
        }

        /// <summary>
        /// 清空化成目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearTestName_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the directory and the barcode path derived from it, and returns the
                // current fixture to the one given by FixtureID.
                txtTestName.Text = string.Empty;
                txtBarcodeFile.Text = string.Empty;
                _fixStatus = ListFixStatus[FixtureID - 1];
                RefreshTitle();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnClearTestName_Click()异常:{0}", ex.ToString()));
            }
        }



        /// <summary>
        /// 检查重发信息是否合法
        /// </summary>
        /// <returns></returns>
        public bool CheckResendInfo()
        {
            try
            {
                // Only the scan-only start mode checks the barcode file, and only in modes that
                // send one; every other case accepts the inputs unchecked.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MWhthScanOnly
                    && resendType != FixtureStatus.ResendType.ResendFixtureID)
                {
                    //如果启动模式为仅设置扫描条码 需要检查条码文件中的夹具号和当前夹具号是否一致
                    int nDestFixID = AutoLinee.GetFixID(System.IO.Path.GetFileName(txtBarcodeFile.Text));
                    // Compares against the current fixture status, so in test-name mode the
                    // barcode file must match the fixture taken from the directory. An empty
                    // barcode box passes an empty name to GetFixID.
                    if (nDestFixID != fix.FixtureID)
                    {
                        MessageBox.Show("选择的条码文件和当前使用的夹具号不一致,请重新选择!");
                        return false;
                    }

                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("CheckResendInfo()异常:{0}", ex.ToString()));
                // Any exception counts as invalid input, so OK leaves the dialog open.
                return false;
            }
        }

        /// <summary>
        /// 根据重发选择 判断是否需要重发
        /// </summary>
        /// <returns></returns>
        public ResendInfo GetResend()
        {
            // In fixture-number mode the paths keep ResendInfo's defaults; only BarcodeSrc and
            // IsRensend may be set.
            ResendInfo ReInfo = new ResendInfo();
            try
            {
                if (resendType == FixtureStatus.ResendType.ResendBarcodeAndStep)
                {
                    //选择条码和工步文件
                    ReInfo.BarcodePath = txtBarcodeFile.Text;
                    ReInfo.StepPath = txtStepFile.Text;
                }
                else if (resendType == FixtureStatus.ResendType.ResendTestNameAndStep)
                {
                    //选择化成数据和工步文件
                    ReInfo.BarcodePath = txtBarcodeFile.Text;
                    ReInfo.StepPath = txtStepFile.Text;
                    ReInfo.TestName = txtTestName.Text;
                }

                if (bShowBarSrc)
                {
                    int nSrc = 0;
                    // If parsing fails, nSrc stays 0, so an empty box sends source 0; the designer
                    // limits the box to integers from 0 to 100, at most three characters.
                    int.TryParse(this.txtBarCodeSrc.Text, out nSrc);
                    ReInfo.BarcodeSrc = nSrc;
                }

                // Every mode marks the info as a resend.
                ReInfo.IsRensend = true;

                return ReInfo;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetResend()异常:{0}", ex.ToString()));
                // On an exception the partly filled object is still returned, not null.
                return ReInfo;
            }
        }

        /// <summary>
        /// 隐藏条码界面
        /// </summary>
        /// <param name="bHide">是否隐藏</param>
        public void HideBarcode(bool bHide = false)
        {
            // Each Hide helper switches the label, text box, browse button and clear button of one
            // row as a group; true hides them, false shows them.
            labeltxtBarcodeFile.Visible = !bHide;
            txtBarcodeFile.Visible = !bHide;
            btnBarcodeFile.Visible = !bHide;
            btnClearBarcode.Visible = !bHide;
        }

        /// <summary>
        /// 隐藏工步界面
        /// </summary>
        /// <param name="bHide">是否隐藏</param>
        public void HideStep(bool bHide = false)
        {
            labeltxtStepFile.Visible = !bHide;
            txtStepFile.Visible = !bHide;
            btnStepFile.Visible = !bHide;
            btnClearStep.Visible = !bHide;
        }

        /// <summary>
        /// 隐藏化成目录界面
        /// </summary>
        /// <param name="bHide">是否隐藏</param>
        public void HideTestName(bool bHide = false)
        {
            btnTestName.Visible = !bHide;
            txtTestName.Visible = !bHide;
            labeltxtTestName.Visible = !bHide;
            btnClearTestName.Visible = !bHide;
        }

        /// <summary>
        /// 隐藏或显示条码源界面
        /// </summary>
        /// <param name="bHide">是否隐藏</param>
        public void HideBarcodeSrc(bool bHide = false)
        {
            lbltxtBarCodeSrc.Visible = !bHide;
            txtBarCodeSrc.Visible = !bHide;
        }

        /// <summary>
        /// 设置浏览化成条码按钮和清空按钮使能
        /// </summary>
        /// <param name="bEnable"></param>
        public void EnableBarcode(bool bEnable = true)
        {
            // This changes Enabled, not Visible; HideBarcode controls visibility separately.
            btnBarcodeFile.Enabled = bEnable;
            btnClearBarcode.Enabled = bEnable;
        }

    }
}
