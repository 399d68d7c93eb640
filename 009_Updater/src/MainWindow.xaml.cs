/*
 * Main updater window, a WindowPopup whose constructor only loads its XAML content; App shows it
 * once startup arguments are processed.
 */
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using WpfControl.Controls;
using Updater.Models;
using Updater.Helpers;
using Updater;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Controls.Primitives;

namespace Updater
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : WindowPopup
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
