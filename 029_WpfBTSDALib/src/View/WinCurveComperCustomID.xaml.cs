/*
 * Dialog that asks for a custom cycle ID or step ID; the caller chooses which by setting IsCycle
 * before showing it. With DataContext set to the window, the XAML binds straight to CycleID and
 * StepID, and the PropertyChanged attribute weaves change notification into these properties.
 * Loaded sets the title from IsCycle. OK validates the entered text and closes with DialogResult
 * true only when it passes. The caller then reads the raw strings.
 */
using System;
using Common;
using Common.Resource;
using PropertyChanged;
using WpfCommon;
using WpfControl.Controls;

namespace WpfBTSDALib.View
{
    [AddINotifyPropertyChangedInterface]
    public partial class WinCurveComperCustomID : WindowPopup
    {
        private WinStartType _startType;
        private String _cycleID;
        private String _stepID;
        private Boolean _isCycle;

        public WinStartType StartType
        {
            get { return _startType; }
            set { _startType = value; }
        }

        public String CycleID
        {
            get { return _cycleID; }
            set { _cycleID = value; }
        }

        public String StepID
        {
            get { return _stepID; }
            set { _stepID = value; }
        }

        public Boolean IsCycle
        {
            get { return _isCycle; }
            set { _isCycle = value; }
        }

        public WinCurveComperCustomID()
        {
            InitializeComponent();

            DataContext = this;
            // The title is chosen on Loaded rather than here, so an IsCycle value set after
            // construction is still respected.
            this.Loaded += WinCurveComperCustomID_Loaded;
            
        }

        void WinCurveComperCustomID_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (IsCycle)
            {
                Title = Resource.displayCustomCycleID;
            }
            else
            {
                Title = Resource.displayCustomStepID;
            }
        }

        private void btnOK_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // In step mode CycleID is optional, but if present it must be a positive integer.
            // StepID is required.
            if (!IsCycle)
            {
                if (!string.IsNullOrEmpty(CycleID))
                {
                    int cycleId;
                    // Invalid values return silently and leave the dialog open without a message.
                    // For example "abc", "0" and "-3" all stop here.
                    if (!int.TryParse(CycleID,out cycleId))
                    {
                        return;
                    }
                    if (cycleId <= 0)
                    {
                        return;
                    }
                }
                if (!string.IsNullOrEmpty(StepID))
                {
                    int stepId;
                    if (!int.TryParse(StepID, out stepId))
                    {
                        return;
                    }
                    if (stepId <= 0)
                    {
                        return;
                    }
                }
                else
                {
                    // Only an empty StepID produces a warning in step mode.
                    WpfControl.Utils.MessageBoxEx.ShowWarning(string.Format(Resource1.canNotEmpty, Resource.stepID), Resource.warning, this);
                    return;
                }
            }
            else
            {
                // In cycle mode StepID is not checked at all. Only CycleID must be non-empty and a
                // positive integer.
                if (string.IsNullOrEmpty(CycleID))
                {
                    WpfControl.Utils.MessageBoxEx.ShowWarning(string.Format(Resource1.canNotEmpty, Resource.cycleID), Resource.warning, this);
                    return;
                }
                int cycleId;
                if (!int.TryParse(CycleID, out cycleId))
                {
                    return;
                }
                if (cycleId <= 0)
                {
                    return;
                }
            }
            // This is the only path that sets DialogResult, so ShowDialog reports success only
            // after validation passes. Cancel closes without setting it.
            DialogResult = true;
            Close();

        }

        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }
    }
}
