/*
 * Code-behind for a settings view whose two text boxes, txboxWidth and txboxFont, accept only
 * digit characters, and where pressing Return moves focus away to tempBtn.
 */
using System.Text.RegularExpressions;
using System.Windows.Input;
using WpfBTSDALib.ViewModel;

namespace WpfBTS.View
{
    /// <summary>
    /// UcChlDisplaySettingView.xaml 的交互逻辑
    /// </summary>
    public partial class UcChlDisplaySettingView
    {
        public UcChlDisplaySettingView()
        {
            InitializeComponent();
            TextCompositionManager.AddPreviewTextInputStartHandler(txboxWidth, TextBox_PreviewTextInput);
            TextCompositionManager.AddPreviewTextInputStartHandler(txboxFont, TextBox_PreviewTextInput);
        }


        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                tempBtn.Focus();
            }
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            Regex reg = new Regex(@"^[0-9]*$");
            // Setting Handled rejects the input. For example, "12" passes, "1a" is rejected, and
            // empty text also matches the pattern and passes.
            e.Handled = !reg.IsMatch(e.Text);
        }
    }
}
