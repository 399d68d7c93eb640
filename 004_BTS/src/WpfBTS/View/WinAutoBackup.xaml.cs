/*
 * Code-behind for a popup that edits auto-backup settings held in an AutoBackUpViewModel set as
 * its DataContext. On load it sizes itself to its content and centres on the primary screen; the
 * folder button stores a chosen directory in the model and in BTS.ini, and the apply button closes
 * with DialogResult true only when the model accepts the settings.
 */
using System;
using System.Windows;
using WpfControl.Controls;
using WpfCommon;
using Common;
using System.Windows.Forms;
using WpfStep.ViewModel;

namespace WpfBTS.View
{
    /// <summary>
    /// WinAutoBackup.xaml 的交互逻辑
    /// </summary>
    public partial class WinAutoBackup : WindowPopup
    {
        public WinAutoBackup()
        {
            InitializeComponent();
            this.Loaded += WinAutoBackup_Loaded;
        }

        private void WinAutoBackup_Loaded(object sender, RoutedEventArgs e)
        {
            if((this.DataContext as AutoBackUpViewModel).StartType == AutoBackStartType.DelayStart)
            {
                this.Height = 390;
            }
            else
            {
                this.Height = 280;
            }

            // The final height is the measured content grid plus 160 for the fixed parts of the
            // window, replacing the height set just above.
            this.Height = mainGrid.ActualHeight + 50 + 52 + 34 + 24;

            // Centred on the primary screen's working area, which excludes the taskbar.
            this.Left = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width ) / 2;
            this.Top = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
        }

        private void btnSelectDir_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AutoBackUpViewModel model = this.DataContext as AutoBackUpViewModel;
                FolderBrowserDialog fol = new FolderBrowserDialog();
 
                var path = IniFile.ReadLocal("BTS.ini", "BTS", "BackupDir", "");
                // The folder dialog opens at the model's current directory only when that
                // directory still exists.
                if (!string.IsNullOrWhiteSpace(model.SelectBackUpDir) && System.IO.Directory.Exists(model.SelectBackUpDir))
                {
                    fol.SelectedPath = model.SelectBackUpDir;
                }
                if (fol.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    model.SelectBackUpDir = fol.SelectedPath;
                    IniFile.WriteLocal("BTS.ini", "BTS", "BackupDir", fol.SelectedPath);
                }
                // Focus is returned to this window after the folder dialog closes.
                this.Focus();
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AutoBackUpViewModel model = this.DataContext as AutoBackUpViewModel;
                // When OnApply returns false the window stays open and DialogResult is left unset.
                if (model.OnApply())
                {
                    this.DialogResult = true;
                    this.Close();
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
                
        }
    }
}
