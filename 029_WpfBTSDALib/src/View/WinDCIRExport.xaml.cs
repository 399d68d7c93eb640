/*
 * Popup window that collects an export directory, either typed into the bound field or picked with
 * a folder dialog, and closes with DialogResult true only after the path passes validation. The
 * window is its own DataContext, so the XAML binds to Dir, and the PropertyChanged raised by the
 * Dir setter keeps the field in sync when the picker replaces the value. After an accepted export,
 * the chosen path is left in Dir.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Microsoft.WindowsAPICodePack.Dialogs;
using WpfControl.Global;
using WpfControl.Utils;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinDCIRExport.xaml 的交互逻辑
    /// </summary>
    public partial class WinDCIRExport : WpfControl.Controls.WindowPopup, INotifyPropertyChanged
    {
        string _dir;

        public string Dir
        {
            get => _dir;
            set
            {
                // Ordinal comparison skips the notification when the text is unchanged, so bound
                // controls are not refreshed for nothing.
                if (string.Equals(_dir, value, StringComparison.Ordinal))
                {
                    return;
                }
                _dir = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public WinDCIRExport(string dir)
        {
            InitializeComponent();
            this.Dir = dir;
            // Binding to the window itself lets the XAML read and write Dir directly.
            this.DataContext = this;
        }

        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CommonOpenFileDialog dialog = new CommonOpenFileDialog();
                // Only an existing directory seeds the picker's start folder; a blank or missing
                // path leaves the dialog's own default.
                if (!string.IsNullOrWhiteSpace(Dir) && System.IO.Directory.Exists(Dir))
                {
                    dialog.InitialDirectory = Dir;
                }
                dialog.IsFolderPicker = true;
                // Cancelling the picker leaves Dir as it was.
                if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    Dir = dialog.FileName;
                }
            }
            catch (Exception ex)
            {
                // Picker failures are only logged, not shown to the user.
                Common.LogFile.LogErr("ExportDirSelectCmd " + ex.ToString());
            }
        }
        private void btnExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Whitespace-only input counts as empty and is rejected before the legality check.
                if (string.IsNullOrWhiteSpace(Dir))
                {
                    MessageBoxEx.Show(Common.Resource.Resource.exportPathEmpty, Common.Resource.Resource.tip);
                    return;
                }

                if (!Extension.IsLegalPath(Dir))
                {
                    MessageBoxEx.Show(string.Format(Common.Resource.Resource1.FilePathFormatErr, Dir), Common.Resource.Resource.tip);
                    return;
                }
                // A true DialogResult is what tells the ShowDialog caller to export; Cancel closes
                // without setting it, so ShowDialog returns false.
                DialogResult = true;
                Close();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr($"btnExport_Click {ex.ToString()}");
                MessageBoxEx.ShowError($"{Common.Resource.Resource.exportFailed}:{ex.Message}");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
