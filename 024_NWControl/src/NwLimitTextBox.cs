/*
 * Restricts what can be typed into a WinForms text box, rolling back any edit that breaks the
 * chosen input type or the byte-length limit. OnKeyPress snapshots the text and selection before
 * each key. OnTextChanged then runs IsValid and the length check, and on failure writes the
 * snapshot back while _ignoreRegex is raised, so that write is not validated again. IsValid shows
 * its own failure tips through ShowToolTip. Colours come from the SkinControl singleton on
 * creation, on skin updates and on Enabled or ReadOnly changes.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace NWControl
{
    public class NwLimitTextBox : TextBox
    {
        /// <summary>
        /// Win32 edit-control message that sets the grey cue banner shown while the box is empty; a
        /// wParam of 0, as sent below, hides it once the box has focus.
        /// </summary>
        const int EM_SETCUEBANNER = 0x1501;

        /// <summary>
        /// The string is marshalled as UTF-16 because EM_SETCUEBANNER takes a Unicode string.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int SendMessage(IntPtr hWnd, int msg, int wParam,
            [MarshalAs(UnmanagedType.LPWStr)]string lParam);

        [Description("输入值须符合的正则表达式，由用户输入")]
        [Browsable(true)]
        [DefaultValue("")]
        public string RegexValue
        {
            get { return regexValue; }
            set { regexValue = value; }
        }
        /// <summary>
        /// Read by three input types: a regular expression for Regex, forbidden characters for
        /// Exception and permitted characters for Costain; the other types ignore it.
        /// </summary>
        string regexValue = string.Empty;

        [Description("提示文字,给编辑框添加有灰色初始值点击后消失的效果")]
        [Browsable(true)]
        [DefaultValue("")]
        public string HintText
        {
            get { return hintText; }
            set
            {
                hintText = value;
                // Reading Handle creates the native window if needed, so the banner is sent even
                // when the hint is set before the control is shown.
                SendMessage(this.Handle, EM_SETCUEBANNER, 0, this.HintText);
            }
        }
        string hintText = string.Empty;

        /// <summary>
        /// The value is kept only in _maxLen and never passed to the base, so the native edit has
        /// no such limit; OnTextChanged enforces it against the Encoding.Default byte count. Under
        /// a double-byte code page "ab汉" is 4 bytes, so with MaxLength 4 it is kept and "ab汉c" (5
        /// bytes) is rolled back.
        /// </summary>
        [Description("可以输入的最大字符数，汉字算两个字符")]
        [Browsable(true)]
        [DefaultValue(65535)]
        public override int MaxLength
        {
            get { return _maxLen; }
            set { _maxLen = value; }
        }
        private int _maxLen = 65535;

        /// <summary>
        /// 输入类型
        /// </summary>
        public enum InputType
        {
            /// <summary>
            /// 字符串,无限制
            /// </summary>
            String,
            /// <summary>
            /// 数值类型
            /// </summary>
            Number,
            /// <summary>
            /// 无符数值类型
            /// </summary>
            UNumber,
            /// <summary>
            /// 整数值类型
            /// </summary>
            Int,
            /// <summary>
            /// 无符整数值类型
            /// </summary>
            Uint,
            /// <summary>
            /// 无符整数值类型 不能等于0
            /// </summary>
            UintWithoutZero,
            /// <summary>
            /// IP地址类型；默认带小数点格式
            /// </summary>
            ip,
            /// <summary>
            /// 正则
            /// </summary>
            Regex,
            /// <summary>
            /// 排除,不允许输入部分字符
            /// </summary>
            Exception,
            /// <summary>
            /// 限制,只允许输入部分字符
            /// </summary>
            Costain
        };

        [Description("输入类型")]
        [Browsable(true)]
        [DefaultValue(InputType.String)]
        public InputType TextInputType
        {
            get { return textInputType; }
            set { textInputType = value; }
        }
        InputType textInputType = InputType.String;

        /// <summary>
        /// Min and Max apply only to Number, UNumber, Int, Uint and UintWithoutZero, and only after
        /// the type check passes; the double extremes as defaults mean no range applies until set.
        /// </summary>
        [Description("允许输入的最小值,当为数值类型时有效")]
        [Browsable(true)]
        [DefaultValue(double.MinValue)]
        public double Min
        {
            get { return _min; }
            set { _min = value; }
        }
        private double _min = double.MinValue;

        [Description("允许输入的最大值,当为数值类型时有效")]
        [Browsable(true)]
        [DefaultValue(double.MaxValue)]
        public double Max
        {
            get { return _max; }
            set { _max = value; }
        }
        private double _max = double.MaxValue;

        /// <summary>
        /// Text assigned in code is not validated. OnTextChanged also skips its bookkeeping for it,
        /// so it is not stored as the rollback snapshot until OnKeyPress captures it on the next
        /// key.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                _ignoreRegex = true;
                base.Text = value;
                _ignoreRegex = false;
            }
        }

        /// <summary>
        /// 只读特效 ture 开启；false 关闭
        /// </summary>
        [Category("自定义")]
        [Description("只读特效 ture 开启；false 关闭")]
        public bool bEnabledEffect
        {
            get { return _bEnabledEffect; }
            // Only stores the flag; the colours change at the next UpdateConfig, which runs on a
            // skin update, an Enabled or ReadOnly change, or control creation.
            set { _bEnabledEffect = value; }
        }
        /// <summary>
        /// 只读特效
        /// </summary>
        private bool _bEnabledEffect = true;

        public NwLimitTextBox()
        {
            // Must run first so toolTip1 exists before any validation calls ShowToolTip.
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);

            // Skin changes recolour the box; the handler is removed in Dispose.
            SkinControl.GetInstance().actUpdateEvent += UpdateConfig;

            EnabledChanged += (sender, e) =>
            {
                UpdateConfig();
            };

            ReadOnlyChanged += (sender, e) =>
            {
                UpdateConfig();
            };
        }

        /// <summary>
        /// Passes true to GetEnabledColor when the box is Enabled and not ReadOnly, or whenever
        /// bEnabledEffect is off. Example: an enabled but ReadOnly box with the effect on passes
        /// false; the same box with the effect off passes true.
        /// </summary>
        private void UpdateConfig()
        {
            bool enbaled = false;
            if (Enabled && !ReadOnly)
            {
                enbaled = true;
            }

            if(!_bEnabledEffect)
            {
                enbaled = true;
            }

            BackColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().background_Shallow, enbaled);
            ForeColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().fontColor, enbaled);
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The constructor sets no colours; the first skin colours are applied here.
            UpdateConfig();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Without this the singleton's event would keep the disposed box reachable and
                // keep recolouring it.
                SkinControl.GetInstance().actUpdateEvent -= UpdateConfig;
            }
            base.Dispose(disposing);
        }

        #region 自定义验证
        /// <summary>
        /// 验证输入是否符合当前输入类型的条件
        /// </summary>
        public bool IsValid(string val)
        {
            // Each failing path shows a tip before returning false, so callers outside
            // OnTextChanged also trigger one. String, Exception and Costain return from the
            // switch. The numeric types break to the range check below, while ip and Regex break
            // past it.
            string regrexStr;
            switch (textInputType)
            {
                case InputType.String:
                    return true;
                case InputType.Number:
                    // A lone "-" passes as an unfinished negative and counts as 0 in the range
                    // check; with Min 1, typing "-" is therefore rolled back.
                    if (val != "-")
                    {
                        double number;
                        if (!double.TryParse(val, out number))
                        {
                            ShowToolTip(Common.Resource.Resource.pleaseInputNumber);
                            return false;
                        }
                    }
                    break;
                case InputType.UNumber:
                    double unNumber = 0.0;
                    // Unlike Number, there is no exception for a lone "-", and any value that
                    // parses below 0 is refused.
                    if (!double.TryParse(val, out unNumber))
                    {
                        ShowToolTip(Common.Resource.Resource.pleaseInputUNumber);
                        return false;
                    }
                    if (unNumber < 0)
                    {
                        ShowToolTip(Common.Resource.Resource.pleaseInputUNumber);
                        return false;
                    }
                    break;
                case InputType.Int:
                    double intD = 0;
                    // The double value only drives the too-large checks. long.TryParse below is
                    // the real integer test, so "12.5" passes here but fails there. For "-", intD
                    // stays 0.
                    if (val != "-" && !double.TryParse(val, out intD))
                    {
                        ShowToolTip(Common.Resource.Resource.pleaseInputInt);
                        return false;
                    }
                    if (intD > Int64.MaxValue)
                    {
                        ShowToolTip(Common.Resource.Resource.inputTooLarge);
                        return false;
                    }
                    if (intD < Int64.MinValue)
                    {
                        ShowToolTip(Common.Resource.Resource.inputTooLarge);
                        return false;
                    }
                    if (val != "-")
                    {
                        long intN;
                        if (!long.TryParse(val, out intN))
                        {
                            ShowToolTip(Common.Resource.Resource.pleaseInputInt);
                            return false;
                        }
                    }
                    break;
                case InputType.Uint:
                    double uintD = 0;
                    if (!double.TryParse(val, out uintD))
                    {
                        ShowToolTip(Common.Resource.Resource.pleaseInputUInt);
                        return false;
                    }
                    // Values above Int64.MaxValue get the too-large tip even though they would fit
                    // a ulong.
                    if (uintD > Int64.MaxValue)
                    {
                        ShowToolTip(Common.Resource.Resource.inputTooLarge);
                        return false;
                    }
                    if (uintD < Int64.MinValue)
                    {
                        ShowToolTip(Common.Resource.Resource.inputTooLarge);
                        return false;
                    }
                    ulong uintN;
                    // Refuses a sign or a decimal point: "-3" and "3.5" parse as doubles above but
                    // fail here.
                    if (!ulong.TryParse(val, out uintN))
                    {
                        ShowToolTip(Common.Resource.Resource.pleaseInputUInt);
                        return false;
                    }
                    break;
                case InputType.UintWithoutZero:
                    double uint2D = 0;
                    if (!double.TryParse(val, out uint2D))
                    {
                        ShowToolTip(Common.Resource.Resource.pleaseInputUIntWithoutZero);
                        return false;
                    }
                    if (uint2D > Int64.MaxValue)
                    {
                        ShowToolTip(Common.Resource.Resource.inputTooLarge);
                        return false;
                    }
                    if (uint2D < Int64.MinValue)
                    {
                        ShowToolTip(Common.Resource.Resource.inputTooLarge);
                        return false;
                    }
                    ulong uint0N = 0;
                    if (!ulong.TryParse(val, out uint0N))
                    {
                        ShowToolTip(Common.Resource.Resource.pleaseInputUIntWithoutZero);
                        return false;
                    }
                    // Same as Uint, but zero is also refused, so a "0" typed first is rolled back,
                    // while "05" parses to 5 and is kept.
                    if (uint0N == 0)
                    {
                        ShowToolTip(Common.Resource.Resource.pleaseInputUIntWithoutZero);
                        return false;
                    }
                    break;
                case InputType.ip:
                    string[] ip = val.Split('.');
                    if (ip.Count() > 4)
                    {
                        ShowToolTip(Common.Resource.Resource.pleaseInputValidIP);
                        return false;
                    }
                    uint ipV = 0;
                    foreach (string value in ip)
                    {
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            if (!uint.TryParse(value, out ipV))
                            {
                                ShowToolTip(Common.Resource.Resource.pleaseInputValidIP);
                                return false;
                            }
                            if (ipV > 255)
                            {
                                ShowToolTip(Common.Resource.Resource.pleaseInputValidIP);
                                return false;
                            }
                        }
                    }
                    break;
                case InputType.Regex:
                    regrexStr = regexValue;
                    // IsMatch succeeds on a match anywhere in the text unless the pattern is
                    // anchored with ^ and $; for example, "\d" accepts "a1".
                    if (!System.Text.RegularExpressions.Regex.IsMatch(val, regrexStr))
                    {
                        ShowToolTip(String.Format("{0}:\n{1}", Common.Resource.Resource.pleaseInputValidRegex, regexValue));
                        return false;
                    }
                    break;
                case InputType.Exception:
                    #region 新增黑名单排除功能
                    // Every character of regexValue is forbidden: with "#%", "a#b" is refused. An
                    // empty regexValue forbids nothing.
                    for (int i = 0; i < regexValue.Length; i++)
                    {
                        if (val.IndexOf(regexValue.Substring(i, 1)) >= 0)
                        {
                            ShowToolTip(String.Format("{0}:\n{1}", Common.Resource.Resource.ExceptionChar, regexValue));
                            return false;
                        }
                    }
                    return true;
                #endregion
                case InputType.Costain:
                    #region 新增白名单功能
                    // Every character typed must occur in regexValue: with "0123456789ABCDEF",
                    // "1F" passes and "1G" is refused. An empty regexValue refuses any non-empty
                    // text.
                    for (int i = 0; i < val.Length; i++)
                    {
                        if (regexValue.IndexOf(val.Substring(i, 1)) < 0)
                        {
                            ShowToolTip(String.Format("{0}:\n{1}", Common.Resource.Resource.CostainChar, regexValue));
                            return false;
                        }
                    }
                    return true;
                #endregion
            }
            // The branches above keep no parsed value, so the text is parsed again here, and a
            // lone "-" leaves actualValue at 0. Max is checked before Min.
            if (textInputType == InputType.Number || textInputType == InputType.UNumber
                                                  || textInputType == InputType.Int || textInputType == InputType.Uint
                                                  || textInputType == InputType.UintWithoutZero)
            {
                double actualValue = 0.0;
                if (val != "-")
                {
                    if (!double.TryParse(val, out actualValue))
                    {
                        ShowToolTip(Common.Resource.Resource.NumberUValid);
                        return false;
                    }
                }

                if (actualValue > _max)
                {
                    ShowToolTip(String.Format("{0}{1}", Common.Resource.Resource.CanNotLargeThan, _max));
                    return false;
                }
                if (actualValue < _min)
                {
                    ShowToolTip(String.Format("{0}{1}", Common.Resource.Resource.CanNotLessThan, _min));
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 重载文本改变事件（before,after更换文本；恢复正常避免删除输入的文字错位问题；）
        /// <summary>
        /// Rollback point: the text and selection from before the last key press, or from the last
        /// accepted edit.
        /// </summary>
        string _textBefore = string.Empty;
        private int _selectionStart;
        private int _selectionLength;
        /// <summary>
        /// Raised around programmatic writes and rollbacks, so the OnTextChanged call those writes
        /// cause skips validation.
        /// </summary>
        private bool _ignoreRegex;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Captured before base.OnKeyPress because the character is inserted only after the key
            // press is handled, so this is the text without it.
            _textBefore = Text;
            _selectionStart = SelectionStart;
            _selectionLength = SelectionLength;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            try
            {
                // Runs before validation, so TextChanged subscribers see a refused edit too, and
                // then see the restored text when the rollback writes it.
                base.OnTextChanged(e);
                if (!_ignoreRegex)
                {
                    int byteCount = Encoding.Default.GetByteCount(Text);
                    // Empty or whitespace-only text skips both checks and becomes the new
                    // snapshot, so clearing the box is never refused.
                    if (!string.IsNullOrWhiteSpace(Text))
                    {
                        if (!IsValid(Text) || byteCount > _maxLen)
                        {
                            // Writing base.Text re-enters this method; the raised flag makes that
                            // call skip validation. The selection is restored so the caret returns
                            // to where it was before the refused key.
                            _ignoreRegex = true;
                            //当输入的不满足表达式则恢复到上一次
                            base.Text = _textBefore;
                            SelectionStart = _selectionStart;
                            SelectionLength = _selectionLength;
                            _ignoreRegex = false;
                            //字符串长度不正确，进行提示

                            if (byteCount > _maxLen)
                            {
                                // Shown after the rollback; if IsValid also failed, this tip
                                // replaces its tip.
                                ShowToolTip(String.Format(Common.Resource.Resource1.LengthCanNotLargeThan, _maxLen));
                            }
                            return;
                        }
                    }
                    //保存
                    _selectionStart = SelectionStart;
                    // An accepted edit becomes the new rollback point and hides any tip still
                    // showing.
                    _selectionLength = SelectionLength;
                    _textBefore = Text;
                    toolTip1.Hide(this);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        private void ShowToolTip(String str)
        {
            // Places the tip just right of the text: the width from Common.ValueValidate.GetLength
            // is capped at the control width, then offset by 6 px, placed 10 px down and shown for
            // 2000 ms.
            var ss = Common.ValueValidate.GetLength(Text, Font.Height);
            ss = Math.Min(ss, Width);
            toolTip1.Show(str, this, ss + 6, 10, 2000);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            toolTip1.Hide(this);
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(components);
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 2000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.ResumeLayout(false);

        }
    }
}
