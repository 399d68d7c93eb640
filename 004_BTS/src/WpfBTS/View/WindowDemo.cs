/*
 * A demo window for trying out shared UI pieces: it builds a two-level settings tree, binds to
 * itself, swaps the application's colour dictionary, opens each message box type, shows a bare
 * styled pop-up and switches between three background panels. XAML bindings read the tree and the
 * IP text through DataContext = this. All three theme handlers use the same search for a merged
 * dictionary whose Source contains /Resources/Color., so any of the three colour files can replace
 * any other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace WpfBTS.View
{
    public partial class WindowDemo : Window
    {
        public WindowDemo()
        {
            InitializeComponent();

            // Builds two group nodes: the first has two children that each hold the leaf nodes
            // Test and Test2, and the second has two leaf children.
            Temps = new List<WpfCommon.Models.ConfigTreeNode>();
            // Children = { ... } inside the inner node is a collection initializer, so it calls
            // Add on the Children collection that the new node already holds instead of assigning
            // a new list.
            Temps.Add(new WpfCommon.Models.ConfigTreeNode() { IsGroup = true, Header = "基础设置",
                Children = new List<string>() {"常规设置","安全设置" }.Select(item => new WpfCommon.Models.ConfigTreeNode(){Header=item,Children={new WpfCommon.Models.ConfigTreeNode() { Header = "Test" },new WpfCommon.Models.ConfigTreeNode() { Header = "Test2" } } }).ToList()});
            Temps.Add(new WpfCommon.Models.ConfigTreeNode()
            {
                IsGroup = true,
                Header = "通道设置",
                Children = new List<string>() { "通道显示", "通道防呆" }.Select(item =>
                new WpfCommon.Models.ConfigTreeNode() { Header = item })
                .ToList()
            });

            // Temps is filled before the DataContext is set, so bindings read the finished tree;
            // both properties are plain auto-properties with no change notification, so a later
            // reassignment would not reach the view.
            this.DataContext = this;
        }
        public List<WpfCommon.Models.ConfigTreeNode> Temps { get; set; }
        public string IP { get; set; } = "255.168.5.100";
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Setting Source loads the dictionary when it is constructed, even if the search below
            // finds nothing to replace.
            var msr = new ResourceDictionary() { Source = new Uri("../Resources/Color.white.xaml", UriKind.RelativeOrAbsolute) };
            // Only the first merged dictionary whose Source contains /Resources/Color. is
            // replaced. The pattern matches Color.xaml, Color.white.xaml and Color.black.xaml
            // alike, so switching back and forth keeps working. If nothing matches, the resources
            // stay as they were.
            for (int i = 0; i < Application.Current.Resources.MergedDictionaries.Count; i++)
            {
                if (Application.Current.Resources.MergedDictionaries[i].Source != null&& Application.Current.Resources.MergedDictionaries[i].Source.ToString().Contains("/Resources/Color."))
                {
                    // Replacing the entry at the same index keeps its place in lookup order, and
                    // resources referenced through DynamicResource pick up the new colours.
                    Application.Current.Resources.MergedDictionaries[i] = msr;
                    break;
                }
            }
        }

        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {
            // Same search and replacement as above, this time loading Color.xaml.
            var msr = new ResourceDictionary() { Source = new Uri("../Resources/Color.xaml", UriKind.RelativeOrAbsolute) };
            for (int i = 0; i < Application.Current.Resources.MergedDictionaries.Count; i++)
            {
                if (Application.Current.Resources.MergedDictionaries[i].Source != null && Application.Current.Resources.MergedDictionaries[i].Source.ToString().Contains("/Resources/Color."))
                {
                    Application.Current.Resources.MergedDictionaries[i] = msr;
                    break;
                }
            }
        }

        private void MenuItem_Click_2(object sender, RoutedEventArgs e)
        {
            // Same search and replacement, loading Color.black.xaml.
            var msr = new ResourceDictionary() { Source = new Uri("../Resources/Color.black.xaml", UriKind.RelativeOrAbsolute) };
            for (int i = 0; i < Application.Current.Resources.MergedDictionaries.Count; i++)
            {
                if (Application.Current.Resources.MergedDictionaries[i].Source != null && Application.Current.Resources.MergedDictionaries[i].Source.ToString().Contains("/Resources/Color."))
                {
                    Application.Current.Resources.MergedDictionaries[i] = msr;
                    break;
                }
            }
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Button whose Tag holds a MessageBoxType value; otherwise one of
            // these casts throws.
            var btn = (Button)sender;
            var key = (WpfControl.Global.MessageBoxType)btn.Tag;
            // Each case passes the message, caption, owner, buttons and box type in that order;
            // Promt and Question also pass a default result.
            switch (key)
            {
                case WpfControl.Global.MessageBoxType.ErrorYN:
                    WpfControl.Utils.MessageBoxEx.Show("消息", "Message", Application.Current.MainWindow, MessageBoxButton.YesNo, WpfControl.Global.MessageBoxType.ErrorYN);
                    break;
                case WpfControl.Global.MessageBoxType.Info:
                    // Info is the only case owned by this window rather than the main window, and
                    // it carries a very long text body.
                    WpfControl.Utils.MessageBoxEx.Show("TestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTeTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTesTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTesttTestTestTestestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTestTeststTestTestTestTestTestTestTestTestTestTest", "Infomation", this, MessageBoxButton.YesNo, WpfControl.Global.MessageBoxType.Info);
                    break;
                case WpfControl.Global.MessageBoxType.Promt:
                    // The text contains line breaks and uses three buttons, with Yes passed as the
                    // default result.
                    WpfControl.Utils.MessageBoxEx.Show("成功stTestTestTestTestTest\r\n111TestTestTeststTestTestTestTestTestTestTestTestTestTest\r\n2stTestTestTestTestTestTestTestTeststTestTestTestTestTestTestTestTestTestTest", "Success", Application.Current.MainWindow, MessageBoxButton.YesNoCancel, WpfControl.Global.MessageBoxType.Promt, MessageBoxResult.Yes);
                    break;
                case WpfControl.Global.MessageBoxType.Error:
                    WpfControl.Utils.MessageBoxEx.Show("错误", "Error", Application.Current.MainWindow, MessageBoxButton.OK, WpfControl.Global.MessageBoxType.Error);
                    break;
                case WpfControl.Global.MessageBoxType.Warning:
                    WpfControl.Utils.MessageBoxEx.Show("警告", "Warning", Application.Current.MainWindow, MessageBoxButton.OKCancel, WpfControl.Global.MessageBoxType.Warning);
                    break;
                case WpfControl.Global.MessageBoxType.Question:
                    WpfControl.Utils.MessageBoxEx.Show("询问", "Question", Application.Current.MainWindow, MessageBoxButton.YesNo, WpfControl.Global.MessageBoxType.Question, MessageBoxResult.OK);
                    break;
                // Any other value shows nothing.
                default:
                    break;
            }
        }

        private void testBtn_Click(object sender, RoutedEventArgs e)
        {
            // A plain WindowPopup with the PopupWindowStyle resource applied; Show opens it
            // without blocking this window.
            var winPop = new WpfControl.Controls.WindowPopup();
            winPop.Style = (Style)Application.Current.Resources["PopupWindowStyle"];
            winPop.Show();
        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // The Tag must be non-null here, or ToString throws.
            var key = (sender as RadioButton).Tag.ToString();
            // Each branch leaves exactly one of the three panels visible; Hidden keeps a panel's
            // layout space, unlike Collapsed.
            if (key == "main")
            {
                mainBack.Visibility = Visibility.Visible;
                assistantBack.Visibility = Visibility.Hidden;
                specialBack.Visibility = Visibility.Hidden;
            }
            else if (key == "special")
            {
                mainBack.Visibility = Visibility.Hidden;
                assistantBack.Visibility = Visibility.Hidden;
                specialBack.Visibility = Visibility.Visible;
            }
            else
            {
                mainBack.Visibility = Visibility.Hidden;
                assistantBack.Visibility = Visibility.Visible;
                specialBack.Visibility = Visibility.Hidden;
            }
        }
    }
}
