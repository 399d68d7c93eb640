using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Common.Resource;
using WpfControl.Controls;
using WpfControl.Utils;

namespace BTSBusinessControls.Views
{
    /// <summary>
    /// A one-value input dialog (a remark, a lock reason, the default count of a map): a caption,
    /// a label and a text box with OK and Cancel. SetLimit gives the kind of input, whether it may
    /// be empty, the range of a number and the longest text; OK (ShowDialog true) only closes on a
    /// value within them, and Value then holds it.
    /// </summary>
    public class WinTextEdit : WindowPopup
    {
        private readonly LimitTextBox _txtValue = new LimitTextBox { MinWidth = 220, Margin = new Thickness(5) };
        private bool _allowEmpty = true;
        private double _max = double.MaxValue;
        private double _min = double.MinValue;

        public WinTextEdit(string title, string label)
        {
            Title = title;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            StackPanel line = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(5) };
            line.Children.Add(new TextBlock { Text = label, Margin = new Thickness(5), VerticalAlignment = VerticalAlignment.Center });
            line.Children.Add(_txtValue);

            Button ok = new Button { Content = Resource.ok, Width = 80, Margin = new Thickness(5), IsDefault = true };
            ok.Click += (s, e) => OnOk();
            Button cancel = new Button { Content = Resource.cancel, Width = 80, Margin = new Thickness(5), IsCancel = true };
            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);

            StackPanel root = new StackPanel();
            root.Children.Add(line);
            root.Children.Add(buttons);
            Content = root;
            Loaded += (s, e) => _txtValue.Focus();
        }

        /// <summary>
        /// The text in the box (set before ShowDialog to offer a value).
        /// </summary>
        public string Value
        {
            get { return _txtValue.Text; }
            set { _txtValue.Text = value; }
        }

        /// <summary>
        /// The kind of input (a number type checks min..max on OK), whether it may stay empty, and
        /// the most characters it takes; regex lists the characters refused ("^...") or taken.
        /// </summary>
        public void SetLimit(LimitTextBox.InputType type, bool allowEmpty, double max, double min, int maxLength, string regex = "")
        {
            _txtValue.TextInputType = type;
            _txtValue.MaxLength = maxLength;
            _txtValue.RegexValue = regex ?? string.Empty;
            _allowEmpty = allowEmpty;
            _max = max;
            _min = min;
        }

        private void OnOk()
        {
            string text = _txtValue.Text;
            if (string.IsNullOrEmpty(text))
            {
                if (!_allowEmpty)
                {
                    MessageBoxEx.ShowWarning(Resource.InputNotEmpty, Resource.tip, this);
                    return;
                }
            }
            else if (IsNumber(_txtValue.TextInputType))
            {
                double value;
                if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) || value > _max || value < _min)
                {
                    MessageBoxEx.ShowWarning(Resource.invalidValue, Resource.tip, this);
                    return;
                }
            }
            DialogResult = true;
            Close();
        }

        private static bool IsNumber(LimitTextBox.InputType type)
        {
            return type == LimitTextBox.InputType.Double || type == LimitTextBox.InputType.Int || type == LimitTextBox.InputType.NonNegativeInt;
        }
    }
}
