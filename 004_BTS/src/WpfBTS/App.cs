using System;
using System.Windows;

namespace WpfBTS
{
    /// <summary>
    /// The WPF front end's application: the start a WPF program needs, which opens the main
    /// window (View/MainWindow.xaml) as App.xaml's StartupUri would. The code reaches it as
    /// App.Current and App.ResourceAssembly.
    /// </summary>
    public class App : Application
    {
        public App()
        {
            StartupUri = new Uri("View/MainWindow.xaml", UriKind.Relative);
        }
    }
}
