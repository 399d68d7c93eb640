/*
 * Code-behind for an editor of DCIR step pairs, where each pair is a StepTeam of a previous step
 * type and a next step type. Both buttons work on the view model's ListCustomDcrStepTeam and do
 * nothing if DataContext is not a UcDCIRStepSetViewModel. Add converts the view model's selected
 * front and next step values with StepType.GetStepType and refuses a pair already in the list.
 * Delete removes the grid's selected rows from that list. Exceptions in either handler are logged
 * and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BTSDALib.DCIR;
using Common;
using Common.Resource;
using WpfBTSDALib.ViewModel;
using WpfControl.Global;
using WpfControl.Utils;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// UcDCIRStepSet.xaml 的交互逻辑
    /// </summary>
    public partial class UcDCIRStepSet : UserControl
    {
        public UcDCIRStepSet()
        {
            InitializeComponent();
        }

        private void btnDelete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                UcDCIRStepSetViewModel viewModel = DataContext as UcDCIRStepSetViewModel;
                if (viewModel == null)
                {
                    return;
                }
                if (datagridList.SelectedItems.Count == 0)
                {
                    return;
                }
                // Selected rows are copied first, because removing items from the bound list can
                // change SelectedItems while it is being enumerated. The cast in the foreach
                // expects every selected item to be a StepTeam.
                List<StepTeam> ladderSet = new List<StepTeam>();
                foreach (StepTeam nsChannelLadderSet in datagridList.SelectedItems)
                {
                    ladderSet.Add(nsChannelLadderSet);
                }

                foreach (var tabTestChlLadderSet in ladderSet)
                {

                    // The Contains check makes a row that is no longer in the list a no-op instead
                    // of a failed removal.
                    if (viewModel.ListCustomDcrStepTeam.Contains(tabTestChlLadderSet))
                    {
                        viewModel.ListCustomDcrStepTeam.Remove(tabTestChlLadderSet);
                    }

                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr("btnDelete_Click " + ex);
            }
        }

        private void btnAdd_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                UcDCIRStepSetViewModel viewModel = DataContext as UcDCIRStepSetViewModel;
                if (viewModel == null)
                {
                    return;
                }

                StepType.type previouStep = StepType.GetStepType(viewModel.SelectFontStep);
                StepType.type nextStep = StepType.GetStepType(viewModel.SelectNextStep);

                // A pair counts as a duplicate only when both ends match. For example, an existing
                // (A, B) blocks another (A, B) but allows (B, A).
                if (viewModel.ListCustomDcrStepTeam.Where(item => item.PreviousStep == previouStep && item.NextStep == nextStep).Count () > 0)
                {
                    WpfControl.Utils.MessageBoxEx.Show(Resource.repeat, Resource.tip, null, MessageBoxButton.OK, MessageBoxType.Information);
                    return;
                }
                // The new pair is appended to the view model's list.
                viewModel.ListCustomDcrStepTeam.Add(new StepTeam(previouStep, nextStep) );
            }
            catch (Exception ex)
            {
                LogFile.LogErr("btnDelete_Click " + ex);
            }
        }
    }
}
