/*
 * Shows a read-only list of a channel's steps so the user can choose which step to jump to, and
 * returns the choice through DialogResult and JumpStep. The channel's device type decides whether
 * the list uses the 9-series or the 8-series step editor view model, and every later branch
 * repeats that same check. Choosing an item in the list, the up and down buttons and typing in the
 * text box all go through the JumpStep setter, which keeps _jumpStep within the valid range. The
 * detail-display setting is read from a stored key on open and written back on close.
 */
using Common;
using Common.Resource;
using Network;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BTS.ViewModel.Chl;
using WpfCommon;
using WpfCommon.Models.Step;
using WpfStep.ViewModel;
using WpfCommon.Models.Step9;

namespace WpfBTS.View
{
    public partial class WinJumpStep : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The setter only accepts an integer from 1 up to the highest Index among non-If items.
        /// Text that does not parse gives 0 and is rejected. The change notification is still
        /// raised on rejection, so the bound text box shows the kept value again. For example, with
        /// a highest Index of 10, setting "12" leaves _jumpStep unchanged and puts the old number
        /// back in the box.
        /// </summary>
        public string JumpStep
        {
            get
            {
                return _jumpStep.ToString();
            }
            set
            {
                if (string.Equals(JumpStep, value))
                    return;
                if (Is9s)
                {
                    if (winStepEditer9sViewModel != null)
                    {
                        int temp;
                        int.TryParse(value, out temp);
                        if (temp > 0 && temp <= winStepEditer9sViewModel.StepItemList.Where(st => st.IsIfItem == false).Max(st => st.Index))
                        {
                            _jumpStep = temp;
                        }
                    }
                }
                else
                {
                    if (winStepEditerViewModel != null)
                    {
                        int temp;
                        int.TryParse(value, out temp);
                        if (temp > 0 && temp <= winStepEditerViewModel.StepItemList.Where(st => st.IsIfItem == false).Max(st => st.Index))
                        {
                            _jumpStep = temp;
                        }
                    }
                }
                OnPropertyChanged(nameof(JumpStep));
            }
        }

        private WinStepEditerViewModel _winStepEditerViewModel = null;
        public WinStepEditerViewModel winStepEditerViewModel
        {
            get { return _winStepEditerViewModel; }
            set
            {
                if (Equals(this._winStepEditerViewModel, value))
                    return;
                this._winStepEditerViewModel = value;
                OnPropertyChanged(nameof(winStepEditerViewModel));
            }
        }

        private WinStepEditer9sViewModel _winStepEditer9sViewModel = null;
        public WinStepEditer9sViewModel winStepEditer9sViewModel
        {
            get { return _winStepEditer9sViewModel; }
            set
            {
                if (Equals(this._winStepEditer9sViewModel, value))
                    return;
                this._winStepEditer9sViewModel = value;
                OnPropertyChanged(nameof(winStepEditer9sViewModel));
            }
        }

        /// <summary>
        /// Reads the device type from _chl, so the constructor has to assign _chl before it first
        /// checks Is9s.
        /// </summary>
        public bool Is9s { get { return DevType.Is9S(_chl.DevType); } }

        /// <summary>
        /// Starts at 1 so the dialog proposes the first step before any selection is made.
        /// </summary>
        private int _jumpStep = 1;
        private Channel _chl = new Channel();

        public WinJumpStep(Channel chl, Common.Step step = null, Common.Step9 step9 = null)
        {
            InitializeComponent();
            _chl = chl;
            // Holds the channel's current step number, which is later set as CurrStepID on
            // whichever view model is created.
            int temp = (int)chl.StepID;
            if (Is9s)
            {
                ///step9
                winStepEditer9sViewModel = new WinStepEditer9sViewModel(step9, null, chl);
                winStepEditer9sViewModel.EditerTitle = Resource.StepJump;
                winStepEditer9sViewModel.isReadOnly = true;
                winStepEditer9sViewModel.ViewType = StepEditerViewType.JumpStep;
                // A missing stored value defaults to "1", so detail display is on the first time
                // the dialog opens. WinJumpStep_Closing writes this key back.
                bool isShowDetail = BTSAuto81.ReadInt("StepJumpIsShowDetail81", "1") == 1;
                winStepEditer9sViewModel.IsShowDetail = isShowDetail;
                // Turns off per-item detail and rebuilds each item's display text so the list
                // renders in compact form.
                foreach (var item in winStepEditer9sViewModel.StepItemList)
                {
                    item.IsShowDetail = false;
                    item.SetDisplayString();
                }
                winStepEditer9sViewModel.CurrStepID = temp;
                // Selecting a row feeds its Index through the JumpStep setter, so row selection
                // gets the same range check as typed input.
                winStepEditer9sViewModel.SelectStepItemChanged += SelectStepChange;
            }
            else
            {
                ///step8
                winStepEditerViewModel = new WinStepEditerViewModel(step, null, chl);
                DownloadStepGuidFileManager downloadStepGuidFileManager = new DownloadStepGuidFileManager(step, chl, winStepEditerViewModel);
                winStepEditerViewModel.EditerTitle = Resource.StepJump;
                winStepEditerViewModel.isReadOnly = true;
                winStepEditerViewModel.ViewType = StepEditerViewType.JumpStep8;
                bool isShowDetail = BTSAuto81.ReadInt("StepJumpIsShowDetail81", "1") == 1;
                winStepEditerViewModel.IsShowDetail = isShowDetail;
                foreach (var item in winStepEditerViewModel.StepItemList)
                {
                    item.IsShowDetail = false;
                    item.SetDisplayString();
                }
                winStepEditerViewModel.CurrStepID = temp;
                winStepEditerViewModel.SelectStepItemChanged += SelectStepChange;
            }
            // Binds the XAML to this window's own properties, such as JumpStep and the view model
            // properties.
            DataContext = this;
            this.Closing += WinJumpStep_Closing;
        }

        private void WinJumpStep_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Is9s)
            {
                // Saves the view model's current IsShowDetail as "1" or "0" so the next dialog
                // opens with the same choice.
                BTSAuto81.Write("StepJumpIsShowDetail81", winStepEditer9sViewModel.IsShowDetail ? "1" : "0");
                winStepEditer9sViewModel?.Dispose();
            }
            else
            {
                BTSAuto81.Write("StepJumpIsShowDetail81", winStepEditerViewModel.IsShowDetail ? "1" : "0");
                winStepEditerViewModel?.Dispose();
            }
        }

        private void SelectStepChange(object sender, EventArgs e)
        {
            if (Is9s)
            {
                if (winStepEditer9sViewModel != null)
                {
                    JumpStep = winStepEditer9sViewModel.SelectedStepItem.Index.ToString();
                }
            }
            else
            {
                if (winStepEditerViewModel != null)
                {
                    JumpStep = winStepEditerViewModel.SelectedStepItem.Index.ToString();
                }
            }
        }

        private void btnSaveStep_Click(object sender, RoutedEventArgs e)
        {
            if (txboxJumpStep.Text == "")
            {
                WpfControl.Utils.MessageBoxEx.ShowError(string.Format("{0}", Resource.inputStepIDErr), Resource.error);
                return;
            }
            int max = 0;
            if (Is9s)
            {
                // This check uses the highest Index across all items, including If items, while
                // the JumpStep setter only counts non-If items.
                max = winStepEditer9sViewModel.StepItemList.Max(st => st.Index);
            }
            else
            {
                max = winStepEditerViewModel.StepItemList.Max(st => st.Index);
            }
            // Validates _jumpStep rather than the raw text. Text that was rejected by the setter
            // therefore never reaches this point.
            if (_jumpStep <= 0 || _jumpStep > max)
            {
                WpfControl.Utils.MessageBoxEx.ShowError(string.Format("{0}(1-{1})", Resource.inputStepIDErr, max), Resource.error);
                return;
            }
            this.DialogResult = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {

        }

        private void DownRepeatButton_Click(object sender, RoutedEventArgs e)
        {
            // Goes through the setter, so stepping below 1 or above the highest step is ignored
            // and the value stays put.
            JumpStep = (_jumpStep - 1).ToString();
        }

        private void UpRepeatButton_Click(object sender, RoutedEventArgs e)
        {
            JumpStep = (_jumpStep + 1).ToString();
        }

        private void txboxJumpStep_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Cancels any input whose text contains a non-digit character, so the box only accepts
            // digits as they are typed.
            Regex regex = new Regex("^[0-9]*$");
            if (!regex.IsMatch(e.Text))
            {
                e.Handled = true;
                return;
            }
        }
    }
}
