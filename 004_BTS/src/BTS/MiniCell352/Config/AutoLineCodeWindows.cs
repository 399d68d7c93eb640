/*
 * Dialog that collects a post code, a tray code and, in Logistic start mode, a cell number and
 * verify string for one fixture, then hands them to an AutoLine instance. The constructor adapts
 * labels and visible fields to the start mode and, in Logistic mode, prefills the boxes from
 * fix.TrayCodeWnd. Load passes fix and TrayCodeWnd to the AutoLine, then sets enablement and
 * tooltips from TrayCodeWnd.CellVerify. OK copies the boxes into TrayCodeWnd and passes it to the
 * AutoLine; in Logistic mode it also validates the input, offers an automatic tray scan and runs a
 * manual cell code check before closing with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Common;
using AutoLine;
using Common.Resource;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineCodeWindows : Form
    {
        /// <summary>
        /// Buffer filled from the text boxes by GetTrayCodeWndFromForm and passed with fix to the
        /// AutoLine transfer calls; it starts as a new empty instance.
        /// </summary>
        public TrayCodeWndData TrayCodeWnd
        {
            get { return _TrayCodeWnd; }
            set { _TrayCodeWnd = value; }
        }
        public FixtureStatus fix
        {
            get { return _fix; }
            set { _fix = value; }
        }

        /// <summary>
        /// The constructor does not set this, so the caller must assign it before the form loads,
        /// because Load and the OK handler call into it directly.
        /// </summary>
        public AutoLine.AutoLine autoLine
        {
            get { return _autoLine; }
            set { _autoLine = value; }
        }

        public SystemSet.StartMode startMode;

        /// <summary>
        /// Used only in Logistic mode: when false, the post code box is read-only and shows a
        /// no-permission tooltip.
        /// </summary>
        public bool TestTypeOperator
        {
            get { return _testTypeOperator; }
            set { _testTypeOperator = value; }
        }

        private TrayCodeWndData _TrayCodeWnd = new TrayCodeWndData();

        private FixtureStatus _fix;
        private AutoLine.AutoLine _autoLine;
        private bool _testTypeOperator;

        /// <summary>
        /// fix and startMode are stored before InitializeComponent because RefreshLanguage and
        /// Init, which run right after, branch on startMode, and Init reads fix.TrayCodeWnd.
        /// </summary>
        public AutoLineCodeWindows(FixtureStatus Fix, SystemSet.StartMode mode)
        {
            this.Icon = ProgramImage.Icon;
            fix = Fix;
            startMode = mode;
            InitializeComponent();
            RefreshLanguage();
            Init();
        }

        private void AutoLineCodeWindows_Load(object sender, EventArgs e)
        {
            try
            {
                // VerifyInfoShow runs after this call because it reads
                // TrayCodeWnd.CellVerify.IsVerify. It also calls toolTip1.RemoveAll, so the post
                // code tooltip must be set after it or it would be cleared.
                _autoLine.TrayCodeFixToAutoline(fix, TrayCodeWnd);
                VerifyInfoShow();

                if (startMode == SystemSet.StartMode.Logistic)
                {
                    textBoxPostCode.ReadOnly = !TestTypeOperator;
                    toolTip1.SetToolTip(this.textBoxPostCode, TestTypeOperator ? string.Empty : Resource.noPopedom);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("AutoLineCodeWindows_Load()异常:{0}", ex.Message));
            }
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Any other start mode keeps the designer's default texts.
            if (startMode == SystemSet.StartMode.Auto)
            {
                this.Text = Resource.ConfigMesLogText2;
                labelPostCodeTxt.Text = Resource.PostCode + "：";
                labelTrayCode.Text = Resource.ConfigMesLogText2 + "：";
                labelCellCodeVerify.Text = Resource.CellCodeVerify + "：";
            }
            else if (startMode == SystemSet.StartMode.Logistic)
            {
                this.Text = Resource.TrayCodeAndVerify;
                labelPostCodeTxt.Text = Resource.Operator + "：";
                labelTrayCode.Text = Resource.TrayCode2 + "：";
                labelCellCodeVerify.Text = Resource.CellCodeVerify + "：";
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Auto mode hides the cell verify row, so GetTrayCodeWndFromForm sends empty CellNum
            // and Verify. Logistic mode prefills every box from the fixture's stored values.
            if (startMode == SystemSet.StartMode.Auto)
            {
                labelCellCodeVerify.Visible = false;
                textBoxCellNumber.Visible = false;
                textBoxVerifyCode.Visible = false;
                labelHorizontalLine.Visible = false;
            }
            else if (startMode == SystemSet.StartMode.Logistic)
            {
                textBoxPostCode.Text = fix.TrayCodeWnd.PostCode;
                textBoxTrayCode.Text = fix.TrayCodeWnd.TrayCode;
                textBoxCellNumber.Text = fix.TrayCodeWnd.CellVerify.CellNum;
                textBoxVerifyCode.Text = fix.TrayCodeWnd.CellVerify.Verify;

                // Focus goes to the tray code box with the caret after its last character, so
                // typed or scanned input lands after the prefilled text.
                textBoxTrayCode.Select();
                this.ActiveControl = textBoxTrayCode;
                textBoxTrayCode.Focus();
                textBoxTrayCode.Select(textBoxTrayCode.TextLength, 0);
                textBoxTrayCode.ScrollToCaret();
            }
        }

        /// <summary>
        /// Enables the cell number and verify boxes only when IsVerify is true; otherwise it
        /// disables them and explains why in the label's tooltip. Every tooltip is cleared first.
        /// </summary>
        private void VerifyInfoShow()
        {
            try
            {
                toolTip1.RemoveAll();
                if (TrayCodeWnd.CellVerify.IsVerify)
                {
                    textBoxCellAndVerifyEnable(true);
                }
                else
                {
                    textBoxCellAndVerifyEnable(false);
                    toolTip1.SetToolTip(this.labelCellCodeVerify, Resource.VerifyUncheck);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("VerifyInfoShow()异常:{0}", ex.Message));
            }
        }

        private void btnAutoLineCodeWndOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The form values go into TrayCodeWnd and are passed to the AutoLine first, so the
                // fix.TrayCodeWnd values read below for logging and checks are the ones present
                // after that call.
                GetTrayCodeWndFromForm();
                _autoLine.TrayCodeAutolineToFix(fix, TrayCodeWnd);
                if (startMode == SystemSet.StartMode.Auto)
                {
                    LogFile.LogHit(string.Format(ResourceN.AutoCodeWndSend1, fix.FixtureID, fix.TrayCodeWnd.PostCode, fix.TrayCodeWnd.TrayCode));
                }
                else if (startMode == SystemSet.StartMode.Logistic)
                {
                    // A false result from CheckParam or ManualCheck returns without closing, which
                    // leaves the dialog open for correction.
                    if (!CheckParam())
                    {
                        return;
                    }

                    LogFile.LogHit(string.Format(ResourceN.AutoCodeWndSend2,
                    fix.FixtureID, fix.TrayCodeWnd.PostCode, fix.TrayCodeWnd.TrayCode, fix.TrayCodeWnd.CellVerify.CellNum, fix.TrayCodeWnd.CellVerify.Verify));

                    IsAutoScan();
                    if (!ManualCheck())
                    {
                        return;
                    }
                    
                    // Passes the fixture together with the AutoLine's configured TrayCodeWnd, not
                    // this form's buffer.
                    _autoLine.TrayCodeFixToAutoline(fix, _autoLine.Config.TrayCodeWnd);
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any exception is logged and the dialog still closes with OK, so DialogResult
                // alone does not separate this path from success.
                LogFile.LogErr(string.Format("btnAutoLineCodeWndOk_Click()异常:{0}", ex.Message));
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnAutoLineCodeWndCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Checks the form boxes rather than TrayCodeWnd, and only when
        /// fix.TrayCodeWnd.CellVerify.IsVerify is set; a whitespace-only value counts as empty.
        /// </summary>
        private bool CheckParam()
        {
            if (fix.TrayCodeWnd.CellVerify.IsVerify)
            {
                if (string.IsNullOrWhiteSpace(textBoxCellNumber.Text))
                {
                    MessageBox.Show("勾选了校验, 但是通道号为空", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(textBoxVerifyCode.Text))
                {
                    MessageBox.Show("勾选了校验, 但是校验信息为空", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Acts only when the tray code is null or whitespace and the user answers Yes.
        /// AutoScanCode fills trayCode by reference, and the result goes to the text box and
        /// fix.TrayCodeWnd.TrayCode, not to the TrayCodeWnd property. Exceptions are logged and the
        /// OK flow continues.
        /// </summary>
        private void IsAutoScan()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.TrayCode))
                {
                    if (MessageBox.Show("托盘码为空是否自动获取托盘码？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string trayCode = string.Empty;
                        _autoLine.AutoScanCode(fix, ref trayCode);

                        textBoxTrayCode.Text = trayCode;
                        fix.TrayCodeWnd.TrayCode = trayCode;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("AutoScan()异常:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns true without checking when fix.IsTrayCodeWndCheck is false. Otherwise a failed
        /// CellCodeVerify shows fix.Errorr and returns false. An exception also returns false,
        /// which keeps the dialog open.
        /// </summary>
        private bool ManualCheck()
        {
            try
            {
                if (fix.IsTrayCodeWndCheck)
                {
                    if (!_autoLine.CellCodeVerify(fix))
                    {
                        MessageBox.Show(fix.Errorr, "校验条码", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else
                    {
                        MessageBox.Show("手动校验成功!", "校验条码", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ManualCheck()异常:{0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// CellNum and Verify are cleared first so that Auto mode, where their boxes are hidden,
        /// never carries over old values; all values are trimmed.
        /// </summary>
        private void GetTrayCodeWndFromForm()
        {
            try
            {
                TrayCodeWnd.PostCode = textBoxPostCode.Text.Trim();
                TrayCodeWnd.TrayCode = textBoxTrayCode.Text.Trim();
                TrayCodeWnd.CellVerify.CellNum = string.Empty;
                TrayCodeWnd.CellVerify.Verify = string.Empty;
                if (startMode == SystemSet.StartMode.Logistic)
                {
                    TrayCodeWnd.CellVerify.CellNum = textBoxCellNumber.Text.Trim();
                    TrayCodeWnd.CellVerify.Verify = textBoxVerifyCode.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetTrayCodeWndFromForm()异常:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Sets Enabled, not Visible, whatever the parameter name suggests.
        /// </summary>
        private void textBoxCellAndVerifyEnable(bool bShow = true)
        {
            textBoxCellNumber.Enabled = bShow;
            textBoxVerifyCode.Enabled = bShow;
        }

    }
}
