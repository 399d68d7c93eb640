/*
 * Code-behind for a popup where the user ticks channel items from the view model's list and then
 * confirms or cancels. Confirming copies each checked item's channel into a new selection list on
 * the view model, then closes with a true result, while cancelling closes with false. Grid row
 * selection is mirrored onto each item's Selected flag, and handler errors are logged rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WpfBTS.ChlMap;
using WpfBTS.ViewModel;

namespace WpfBTS.View
{
    /// <summary>
    /// MapToCustomChl.xaml 的交互逻辑
    /// </summary>
    public partial class MapToCustomChl : WpfControl.Controls.WindowPopup, System.ComponentModel.INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public MapToCustomChl()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MapToCustomChlViewModel mdl = this.DataContext as MapToCustomChlViewModel;
                if (mdl == null)
                    return;

                // A fresh list replaces any earlier one, so channels from a previous confirmation
                // never pile up; the order follows ListItem.
                mdl.ListSelectChlPanel = new List<PanelChl>();
                foreach (var item in mdl.ListItem)
                {
                    if (item.Checked)
                        mdl.ListSelectChlPanel.Add(item.Chl);
                }
                // If nothing is checked, the caller still gets true with an empty list.
                DialogResult = true;
                this.Close();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }

        private void MapToCustomChlDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                DataGrid dg = sender as DataGrid;
                if (dg == null)
                    return;

                MapToCustomChlViewModel mdl = this.DataContext as MapToCustomChlViewModel;
                if (mdl == null)
                    return;

                // Clearing every flag first makes rows removed from the selection lose Selected;
                // for example, if A and B were selected and only B remains, A becomes false.
                foreach (var item in mdl.ListItem)
                {
                    item.Selected = false;
                }

                foreach (var obj in dg.SelectedItems)
                {
                    // Selected rows that are not PanelChlItem objects are skipped.
                    if (obj != null && obj is PanelChlItem)
                    {
                        (obj as PanelChlItem).Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
