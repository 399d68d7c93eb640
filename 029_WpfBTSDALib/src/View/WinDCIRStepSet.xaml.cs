/*
 * Popup window that edits a DcirConfig through a UcDCIRStepSetViewModel built from it and bound to
 * the embedded ucDCIRStepset control. OK asks the view model to apply the edits and closes with
 * DialogResult true only when OnApply succeeds; Cancel closes with false.
 */
using System;
using System.ComponentModel;
using WpfBTSDALib.ViewModel;
using System.Windows.Controls;
using System.Windows;
using WpfControl;
using System.Windows.Interop;
using WpfControl.Global;
using BTSDALib.DCIR;

namespace WpfBTSDALib.View
{
    public partial class WinDCIRStepSet : WpfControl.Controls.WindowPopup, INotifyPropertyChanged
    {
        UcDCIRStepSetViewModel DCIRStepSetVM;
        public UcDCIRStepSetViewModel DCIRStepSetViewModel
        {
            get => DCIRStepSetVM;
            set
            {
                // Equal values skip the change notification.
                if (object.Equals(DCIRStepSetVM, value))
                {
                    return;
                }
                DCIRStepSetVM = value;
                OnPropertyChanged();
            }
        }
        DcirConfig mDcirCfg;
        public DcirConfig dcirConfig
        {
            get => mDcirCfg;
            set {
                if(object.Equals(mDcirCfg, value))
                {
                    return;
                }
                mDcirCfg = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public WinDCIRStepSet(DcirConfig config)
        {
            InitializeComponent();
            dcirConfig = config;
            // The config is stored first so the view model is built from the config passed in.
            DCIRStepSetViewModel = new UcDCIRStepSetViewModel(dcirConfig);
            // Only the embedded control gets the view model as DataContext; the window itself is
            // not bound.
            ucDCIRStepset.DataContext = DCIRStepSetViewModel;
        }

        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // When OnApply returns false the window stays open, so the user can correct the
                // settings.
                if(DCIRStepSetViewModel != null && DCIRStepSetViewModel.OnApply())
                {
                    this.DialogResult = true;
                    this.Close();
                }
            }
            catch(Exception ex)
            {
                // Exceptions are shown in full and the window stays open.
                WpfControl.Utils.MessageBoxEx.ShowError(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
