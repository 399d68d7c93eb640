/*
 * Wraps NwLimitTextBox. Its InputType enum gathers many names that ToBaseType folds into a few
 * NwLimitTextBox checks, some of them with a fixed regular expression. ApplyInputType pushes the
 * check and pattern to the base each time TextInputType or RegexValue changes. The length limit is
 * kept here, not in the base: the base MaxLength is lifted, and OnTextChanged measures the text
 * with GetTextLength after the base's type check. When the text is too long it restores the last
 * accepted text and caret and shows a tool tip. Text set from code skips the length check and
 * becomes the new accepted text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NWControl;

namespace CommonCtrl
{
    /// <summary>
    /// Text box of the forms: NwLimitTextBox with the input types the forms name, and MaxLength
    /// counted in TextEncode bytes (a Chinese character as two) or in characters.
    /// </summary>
    public class LimitTextBox : NwLimitTextBox
    {
        /// <summary>
        /// 输入类型: each name is one of NwLimitTextBox's checks (see ToBaseType).
        /// </summary>
        public new enum InputType
        {
            String,
            Text,
            All,
            AllText,
            Allow_ALL,
            EnChType,
            Number,
            NUMBER,
            Num,
            Numeric,
            Numberic,
            Numric,
            NumberInput,
            NumberPoint,
            Float,
            FLOAT,
            FloatNumber,
            FloatOrInt,
            Double,
            ForceDouble,
            Decimal,
            Decimlal,
            Dec,
            DecimalNum,
            decimalNum,
            REAL,
            SignedFloat,
            SignDecimal,
            HaveSymbolNum,
            NumAndNegative,
            NumInNegative,
            numberSignal,
            Value,
            LimitNumber,
            OtherNumberic,
            数字类型,
            气压,
            小数,
            UDouble,
            NonNegativeDecimal,
            UnsignFloat,
            UnsignedDecimal,
            DecimalPositive,
            OnlyPositiveNumber,
            PositiveNumber,
            NumPos,
            数字只能正数,
            Int,
            INT,
            integer,
            Integer,
            IntNum,
            IntegerNum,
            IntNumber,
            NumberInt,
            numberInt,
            numberIntAndNull,
            SignInteger,
            Long,
            IntType,
            Integer16,
            NonzeroAndNegativeInteger,
            UInt,
            UInteger,
            UInt16,
            UInt32,
            UIntFormat,
            Unsigned,
            UnsignInt,
            UnsignedInt,
            UnsignedInt3,
            UnsignedInteger,
            NonNegativeInteger,
            NonNegativeInterger,
            NonNegtiveInteger,
            POSER_INT_OR_ZERO,
            IntPosZero,
            Byte,
            Digit,
            eDigit,
            Digital,
            DigitalInput,
            DigitType,
            DigitStandard,
            InputDigit,
            ONLY_NUMBER,
            NumberOnly,
            PositiveInteger,
            PositiveInt,
            Positiveint,
            POSITIVEINT,
            PositiveIntType,
            IntPostive,
            IP,
            IPAddress,
            Regex,
            RegEx,
            CtrlRegex,
            Custom,
            ALPHA_NUMERIC_OTHER_STR,
            AllowExceptionChar,
            BARCODE_OR_SN,
            File,
            Filename,
            Path,
            ChineseAscii,
            Printable,
            DisallowExceptionChar,
            ForbidChar,
            编号,
            BARCODE_OR_SN_DIR,
            LimitChar,
            Hex,
            HexNumber,
            UnsignedIntegerHexEx,
            Time,
            TimeHMS,
            Ascii,
            AsciiString,
            Half_Width,
            NumericAndLetter,
            只能输入数字字母,
            NumberLetterUnderline,
            字母数字下划线,
            LetterAndFloat,
            汉字与空格非法字符
        }

        /// <summary>
        /// String goes through ToBaseType's default branch, so a new box starts on the base String
        /// check.
        /// </summary>
        private InputType _inputType = InputType.String;
        private string _regexValue = string.Empty;
        /// <summary>
        /// 65535 units, counted by GetTextLength in bytes or in characters depending on
        /// ChDoubleLen.
        /// </summary>
        private int _maxLength = 65535;
        private bool _chDoubleLen = true;
        private Encoding _textEncode;

        /// <summary>
        /// Last text that passed the length rule; a longer edit goes back to it.
        /// </summary>
        private string _textAccepted = string.Empty;
        /// <summary>
        /// Caret position paired with _textAccepted. It is restored after a revert, limited to the
        /// restored text's length.
        /// </summary>
        private int _selStartAccepted;
        /// <summary>
        /// True while this class writes base.Text itself. OnTextChanged then returns before the
        /// length check, so a revert cannot run the check again and code-set text is not measured.
        /// </summary>
        private bool _settingText;
        /// <summary>
        /// One tool tip per box, released in Dispose.
        /// </summary>
        private readonly ToolTip _lengthTip = new ToolTip();

        public LimitTextBox()
        {
            // NwLimitTextBox's own byte limit is lifted; this class applies MaxLength itself.
            base.MaxLength = int.MaxValue;
        }

        [Description("输入类型")]
        [Browsable(true)]
        [DefaultValue(InputType.String)]
        public new InputType TextInputType
        {
            get { return _inputType; }
            set
            {
                // TextInputType and RegexValue both reapply with the current values of both, so
                // the order in which they are set does not matter.
                _inputType = value;
                ApplyInputType();
            }
        }

        /// <summary>
        /// The pattern (Regex types), the forbidden characters (File, Filename, ...) or the
        /// allowed characters (LimitChar) the caller gives; other types keep their own rule.
        /// </summary>
        [Description("输入值须符合的正则表达式，由用户输入")]
        [Browsable(true)]
        [DefaultValue("")]
        public new string RegexValue
        {
            get { return _regexValue; }
            set
            {
                // null is stored as "", so ApplyInputType never passes null to the base from here.
                _regexValue = value ?? string.Empty;
                ApplyInputType();
            }
        }

        /// <summary>
        /// Encoding MaxLength is counted in while ChDoubleLen is on; null is Encoding.Default.
        /// </summary>
        [Browsable(true)]
        public Encoding TextEncode
        {
            get { return _textEncode; }
            // Only stored. It is read at the next length check, and text already present is not
            // measured again until it changes.
            set { _textEncode = value; }
        }

        /// <summary>
        /// On: MaxLength counts TextEncode bytes, so a Chinese character takes two. Off: it counts
        /// characters.
        /// </summary>
        [Description("汉字算两个字符")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool ChDoubleLen
        {
            get { return _chDoubleLen; }
            set { _chDoubleLen = value; }
        }

        [Description("可以输入的最大字符数")]
        [Browsable(true)]
        [DefaultValue(65535)]
        public override int MaxLength
        {
            get { return _maxLength; }
            // Only stored, with no trimming. The limit applies from the next change of the text.
            set { _maxLength = value; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Text set from code is taken as it is, like NwLimitTextBox does.
                _settingText = true;
                base.Text = value;
                _settingText = false;
                // base.Text is read back instead of value, so the accepted text is whatever the
                // base control ends up holding.
                _textAccepted = base.Text;
                _selStartAccepted = SelectionStart;
            }
        }

        /// <summary>
        /// Length of the text as MaxLength counts it.
        /// </summary>
        private int GetTextLength(string text)
        {
            // null and "" both measure 0, so clearing the box always passes.
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            if (!_chDoubleLen)
            {
                // Characters are counted here, so "ab中" is 3.
                return text.Length;
            }
            Encoding encoding = _textEncode ?? Encoding.Default;
            // A single-byte or UTF-8 default would count a Chinese character as one or three:
            // such encodings fall back to counting it as two.
            if (encoding.IsSingleByte || encoding is UTF8Encoding)
            {
                int len = 0;
                foreach (char c in text)
                {
                    // Any char above 0xFF counts as two and the rest as one. "ab中" gives 1 + 1 + 2
                    // = 4, and a Latin-1 accented letter counts as one.
                    len += c > 0xFF ? 2 : 1;
                }
                return len;
            }
            // Other multi-byte encodings give their own byte count for the whole string.
            return encoding.GetByteCount(text);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The snapshot is taken before the base handles the key, so a character that makes the
            // text too long reverts to the text as it was before that key.
            _textAccepted = Text;
            _selStartAccepted = SelectionStart;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // NwLimitTextBox checks the type and range first and puts back the text it refuses.
            base.OnTextChanged(e);
            // Text set from code, and the revert below, end here.
            if (_settingText)
            {
                return;
            }
            // For example, with MaxLength 4 and ChDoubleLen on, typing "中" after "abc" measures 5
            // > 4. The box goes back to "abc" with the caret where it was.
            if (GetTextLength(Text) > _maxLength)
            {
                _settingText = true;
                base.Text = _textAccepted;
                SelectionStart = Math.Min(_selStartAccepted, base.Text.Length);
                _settingText = false;
                // The resource message is formatted with the limit. It shows at most 40 px in from
                // the left and 10 px down, for 2000 ms.
                _lengthTip.Show(string.Format(Common.Resource.Resource1.LengthCanNotLargeThan, _maxLength), this, Math.Min(Width, 40), 10, 2000);
                return;
            }
            // Only text within the limit is recorded, so the next revert returns to the latest
            // valid state.
            _textAccepted = Text;
            _selStartAccepted = SelectionStart;
        }

        /// <summary>
        /// Sets NwLimitTextBox's check and pattern for the chosen type.
        /// </summary>
        private void ApplyInputType()
        {
            string pattern;
            NwLimitTextBox.InputType baseType = ToBaseType(_inputType, out pattern);
            base.TextInputType = baseType;
            // A type with a fixed pattern overrides the caller's RegexValue. For the other types
            // the caller's value reaches the base unchanged.
            base.RegexValue = pattern ?? _regexValue;
        }

        /// <summary>
        /// The NwLimitTextBox check a type stands for; pattern is the type's own regular
        /// expression, or null where the caller's RegexValue is used.
        /// </summary>
        internal static NwLimitTextBox.InputType ToBaseType(InputType type, out string pattern)
        {
            // null means the caller's RegexValue applies. Only the fixed-pattern cases below set
            // it.
            pattern = null;
            switch (type)
            {
                case InputType.Number:
                case InputType.NUMBER:
                case InputType.Num:
                case InputType.Numeric:
                case InputType.Numberic:
                case InputType.Numric:
                case InputType.NumberInput:
                case InputType.NumberPoint:
                case InputType.Float:
                case InputType.FLOAT:
                case InputType.FloatNumber:
                case InputType.FloatOrInt:
                case InputType.Double:
                case InputType.ForceDouble:
                case InputType.Decimal:
                case InputType.Decimlal:
                case InputType.Dec:
                case InputType.DecimalNum:
                case InputType.decimalNum:
                case InputType.REAL:
                case InputType.SignedFloat:
                case InputType.SignDecimal:
                case InputType.HaveSymbolNum:
                case InputType.NumAndNegative:
                case InputType.NumInNegative:
                case InputType.numberSignal:
                case InputType.Value:
                case InputType.LimitNumber:
                case InputType.OtherNumberic:
                case InputType.数字类型:
                case InputType.气压:
                case InputType.小数:
                    // All these names share the base Number check.
                    return NwLimitTextBox.InputType.Number;

                case InputType.UDouble:
                case InputType.NonNegativeDecimal:
                case InputType.UnsignFloat:
                case InputType.UnsignedDecimal:
                case InputType.DecimalPositive:
                case InputType.OnlyPositiveNumber:
                case InputType.PositiveNumber:
                case InputType.NumPos:
                case InputType.数字只能正数:
                    // These names share the base UNumber check.
                    return NwLimitTextBox.InputType.UNumber;

                case InputType.Int:
                case InputType.INT:
                case InputType.integer:
                case InputType.Integer:
                case InputType.IntNum:
                case InputType.IntegerNum:
                case InputType.IntNumber:
                case InputType.NumberInt:
                case InputType.numberInt:
                case InputType.numberIntAndNull:
                case InputType.SignInteger:
                case InputType.Long:
                case InputType.IntType:
                case InputType.Integer16:
                case InputType.NonzeroAndNegativeInteger:
                    // These names share the base Int check.
                    return NwLimitTextBox.InputType.Int;

                case InputType.UInt:
                case InputType.UInteger:
                case InputType.UInt16:
                case InputType.UInt32:
                case InputType.UIntFormat:
                case InputType.Unsigned:
                case InputType.UnsignInt:
                case InputType.UnsignedInt:
                case InputType.UnsignedInt3:
                case InputType.UnsignedInteger:
                case InputType.NonNegativeInteger:
                case InputType.NonNegativeInterger:
                case InputType.NonNegtiveInteger:
                case InputType.POSER_INT_OR_ZERO:
                case InputType.IntPosZero:
                case InputType.Byte:
                case InputType.Digit:
                case InputType.eDigit:
                case InputType.Digital:
                case InputType.DigitalInput:
                case InputType.DigitType:
                case InputType.DigitStandard:
                case InputType.InputDigit:
                case InputType.ONLY_NUMBER:
                case InputType.NumberOnly:
                    // These names, including IP fields such as IPAddressControl's, share the base
                    // Uint check.
                    return NwLimitTextBox.InputType.Uint;

                case InputType.PositiveInteger:
                case InputType.PositiveInt:
                case InputType.Positiveint:
                case InputType.POSITIVEINT:
                case InputType.PositiveIntType:
                case InputType.IntPostive:
                    return NwLimitTextBox.InputType.UintWithoutZero;

                case InputType.IP:
                case InputType.IPAddress:
                    return NwLimitTextBox.InputType.ip;

                case InputType.Regex:
                case InputType.RegEx:
                case InputType.CtrlRegex:
                case InputType.Custom:
                case InputType.ALPHA_NUMERIC_OTHER_STR:
                case InputType.AllowExceptionChar:
                case InputType.BARCODE_OR_SN:
                    // These use the caller's RegexValue as the pattern.
                    return NwLimitTextBox.InputType.Regex;

                case InputType.File:
                case InputType.Filename:
                case InputType.Path:
                case InputType.ChineseAscii:
                case InputType.Printable:
                case InputType.DisallowExceptionChar:
                case InputType.ForbidChar:
                case InputType.编号:
                case InputType.BARCODE_OR_SN_DIR:
                    // These take the base Exception check, with RegexValue as the forbidden
                    // characters.
                    return NwLimitTextBox.InputType.Exception;

                case InputType.LimitChar:
                    return NwLimitTextBox.InputType.Costain;

                case InputType.Hex:
                case InputType.HexNumber:
                    // Each pattern below ends in * between ^ and $, so empty text and every prefix
                    // of a valid entry match and partial input can be typed. Here, hex digits of
                    // either case.
                    pattern = "^[0-9A-Fa-f]*$";
                    return NwLimitTextBox.InputType.Regex;
                case InputType.UnsignedIntegerHexEx:
                    // An optional "0" or "0x"/"0X" prefix, then hex digits: "0x1F" and "1F" match,
                    // "x1F" does not.
                    pattern = "^(0[xX]?)?[0-9A-Fa-f]*$";
                    return NwLimitTextBox.InputType.Regex;
                // Partial times match as typed: "12", "12:", "12:5" and "12:59:0" all pass. "12:6"
                // fails because the first digit of minutes or seconds must be 0 to 5.
                case InputType.Time:
                case InputType.TimeHMS:
                    // h:m:s typed from the left: hours any digits, minutes and seconds 0 to 59.
                    pattern = "^\\d*(:([0-5]\\d?)?){0,2}$";
                    return NwLimitTextBox.InputType.Regex;
                case InputType.Ascii:
                case InputType.AsciiString:
                    // Any 7-bit character, control characters included.
                    pattern = "^[\\x00-\\x7F]*$";
                    return NwLimitTextBox.InputType.Regex;
                case InputType.Half_Width:
                    // Space through tilde only, so tab and other control characters are refused.
                    pattern = "^[\\x20-\\x7E]*$";
                    return NwLimitTextBox.InputType.Regex;
                case InputType.NumericAndLetter:
                case InputType.只能输入数字字母:
                    // ASCII digits and letters only, so no space, underscore or full-width forms.
                    pattern = "^[0-9A-Za-z]*$";
                    return NwLimitTextBox.InputType.Regex;
                case InputType.NumberLetterUnderline:
                case InputType.字母数字下划线:
                    pattern = "^[0-9A-Za-z_]*$";
                    return NwLimitTextBox.InputType.Regex;
                case InputType.LetterAndFloat:
                    // Digits, letters, '.', '+' and '-', so entries such as "1.5e-3" can be typed.
                    pattern = "^[0-9A-Za-z.+-]*$";
                    return NwLimitTextBox.InputType.Regex;
                case InputType.汉字与空格非法字符:
                    pattern = "^[^\\u4e00-\\u9fa5\\s]*$";
                    return NwLimitTextBox.InputType.Regex;

                default:
                    // String, Text, All, AllText, Allow_ALL, EnChType and any unlisted value fall
                    // to the base String check.
                    return NwLimitTextBox.InputType.String;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The tool tip is a field here, not a component in a container, so it is disposed
                // here.
                _lengthTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
