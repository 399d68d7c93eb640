using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfControl.Controls
{
    /// <summary>
    /// A text box that takes only the input its TextInputType allows: any text (Text, All), a whole
    /// number (Int; NonNegativeInt without a sign), or a decimal
    /// number (typed input that would not make one, such as a letter, is refused). RegexValue
    /// limits the characters typed as text: "^" and a list refuses the listed characters (a file
    /// name's "^\\/:*?\"<>|"), a list without "^" takes only the listed ones.
    /// </summary>
    public partial class LimitTextBox : TextBox
    {
        public enum InputType
        {
            Text,
            Double,
            Int,
            NonNegativeInt,
            All,
            Regex, // the whole text matches RegexValue as a regular expression
            Normal = Text // any text but the refused characters
        }

        public static readonly DependencyProperty TextInputTypeProperty =
            DependencyProperty.Register("TextInputType", typeof(InputType), typeof(LimitTextBox), new PropertyMetadata(InputType.Text));

        public InputType TextInputType
        {
            get { return (InputType)GetValue(TextInputTypeProperty); }
            set { SetValue(TextInputTypeProperty, value); }
        }

        public string RegexValue { get; set; } = string.Empty;

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (TextInputType != InputType.Regex && !IsAllowedText(e.Text, RegexValue))
            {
                e.Handled = true;
                return;
            }
            if (TextInputType == InputType.Double)
            {
                string text = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.Text);
                if (!IsPartOfDouble(text))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (TextInputType == InputType.Regex)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.Text), RegexValue))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (TextInputType == InputType.Int || TextInputType == InputType.NonNegativeInt)
            {
                string text = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.Text);
                if (!IsPartOfInt(text, TextInputType == InputType.NonNegativeInt))
                {
                    e.Handled = true;
                    return;
                }
            }
            base.OnPreviewTextInput(e);
        }

        /// <summary>
        /// Whether every character of text passes the list (see RegexValue); an empty list lets
        /// everything pass.
        /// </summary>
        public static bool IsAllowedText(string text, string list)
        {
            if (string.IsNullOrEmpty(list) || string.IsNullOrEmpty(text))
            {
                return true;
            }
            bool refuse = list[0] == '^';
            string chars = refuse ? list.Substring(1) : list;
            foreach (char c in text)
            {
                if ((chars.IndexOf(c) >= 0) == refuse)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True for a whole number, and for what is on the way to one ("", "-"); a non-negative
        /// one takes no sign.
        /// </summary>
        public static bool IsPartOfInt(string text, bool nonNegative)
        {
            if (text.Length == 0 || (text == "-" && !nonNegative))
            {
                return true;
            }
            long value;
            NumberStyles style = nonNegative ? NumberStyles.None : NumberStyles.AllowLeadingSign;
            return long.TryParse(text, style, CultureInfo.CurrentCulture, out value);
        }

        /// <summary>
        /// True for a number, and for what is on the way to one ("", "-", "1.", "1e").
        /// </summary>
        private static bool IsPartOfDouble(string text)
        {
            if (text.Length == 0 || text == "-" || text == ".")
            {
                return true;
            }
            double value;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                return true;
            }
            return double.TryParse(text + "0", NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }
    }
}
