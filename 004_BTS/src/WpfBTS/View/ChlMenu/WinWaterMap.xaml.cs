/*
 * Popup dialog that lets the user map each channel to a water ID. The constructor only stores the
 * water values and the channels. On Loaded, InitData turns them into the WaterList and MapList
 * grid sources, applies any ListMapItem preset, and only then sets DataContext. Menu handlers and
 * cell edits change the MapID text on the rows. GetWaterMap turns rows holding a positive numeric
 * MapID back into TempBoxMapItem records, and OK and Cancel set DialogResult and close.
 */
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WpfCommon.Helpers;
using static WpfControl.Controls.LimitTextBox;
using WpfControl.Utils;
using BTSBusinessControls.Views;

namespace WpfBTS.View.ChlMenu
{
  public partial class WinWaterMap : WpfControl.Controls.WindowPopup, INotifyPropertyChanged
  {
    /// <summary>
    /// Each tuple is (1-based row number, water value from the constructor list); Item2 is the
    /// value that rows store as MapID.
    /// </summary>
    private ObservableCollection<Tuple<int, int>> waterList;
    private ObservableCollection<WaterMapModel> mapList;
    private List<TempBoxMapItem> listMapItem;
    private List<Channel> ChannelList;
    private List<int> ListWater;

    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    public ObservableCollection<Tuple<int, int>> WaterList
    {
      get
      {
        return waterList;
      }
      set
      {
        if (object.Equals(WaterList, value))
        {
          return;
        }
        waterList = value;
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(WaterList)));
      }
    }

    public ObservableCollection<WaterMapModel> MapList
    {
      get
      {
        return mapList;
      }
      set
      {
        if (object.Equals(MapList, value))
        {
          return;
        }
        mapList = value;
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(MapList)));
      }
    }

    public List<TempBoxMapItem> ListMapItem
    {
      get
      {
        return listMapItem;
      }
      set
      {
        if (object.Equals(ListMapItem, value))
        {
          return;
        }
        listMapItem = value;
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListMapItem)));
      }
    }

    public WinWaterMap(List<int> listWater, List<Channel> chlList)
    {
      InitializeComponent();
      ListWater = listWater;
      ChannelList = chlList;
      // Grid data is built on Loaded, so a ListMapItem assigned between construction and showing
      // is still applied.
      base.Loaded += WinWaterMap_Loaded;
    }

    private void WinWaterMap_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
      InitData();
      base.DataContext = this;
    }

    private void InitData()
    {
      WaterList = new ObservableCollection<Tuple<int, int>>();
      if (ListWater != null)
      {
        for (int i = 0; i < ListWater.Count; i++)
        {
          WaterList.Add(new Tuple<int, int>(i + 1, ListWater[i]));
        }
      }
      MapList = new ObservableCollection<WaterMapModel>();
      if (ChannelList != null)
      {
        for (int i = 0; i < ChannelList.Count; i++)
        {
          MapList.Add(new WaterMapModel
          {
            Index = i + 1,
            Chl = ChannelList[i]
          });
        }
      }
      // Presets are matched by the same "unit-channel" display text that StrChl shows. A preset
      // whose key matches no row is ignored, only the first matching row receives it, and a later
      // preset for the same key overwrites an earlier one.
      if (ListMapItem == null)
      {
        return;
      }
      foreach (TempBoxMapItem mapItem in ListMapItem)
      {
        string strKey = string.Format("{0}-{1}", mapItem.UnitIDDisplay, mapItem.ChlIDDisplay);
        WaterMapModel model = MapList.Where((WaterMapModel map) => strKey == string.Format("{0}-{1}", map.Chl.UnitIDDisplay, map.Chl.ChlIDDisplay)).FirstOrDefault();
        if (model != null)
        {
          model.MapID = mapItem.FloorID.ToString();
        }
      }
    }

    public List<TempBoxMapItem> GetWaterMap()
    {
      List<TempBoxMapItem> result = new List<TempBoxMapItem>();
      try
      {
        foreach (WaterMapModel model in MapList)
        {
          // Rows with a blank, non-numeric or zero MapID are left out, so clearing a cell removes
          // that channel's mapping. For example, MapID "12" yields FloorID 12 with the row's
          // channel identity and type Water.
          if (!string.IsNullOrWhiteSpace(model.MapID))
          {
            uint floorID = 0u;
            if (uint.TryParse(model.MapID, out floorID) && floorID > 0u)
            {
              TempBoxMapItem item = new TempBoxMapItem();
              item.DevType = model.Chl.DevType;
              item.DevID = model.Chl.DevID;
              item.UnitID = (int)model.Chl.UnitID;
              item.ChlID = model.Chl.ChlID;
              item.FloorID = (int)floorID;
              item.OtherDevType = OtherDev.type.Water;
              result.Add(item);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Any exception is logged, and the items gathered before it are still returned.
        LogFile.LogErr(ex.ToString());
      }
      return result;
    }

    private void OkButton_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      base.DialogResult = true;
      base.Close();
    }

    private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      base.DialogResult = false;
      base.Close();
    }

    private void menuDefaultMap_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      WinTextEdit textEdit = new WinTextEdit(Resource.defaultMap, Resource.chlCountEachWater);
      textEdit.SetLimit(InputType.NonNegativeInt, false, 99.0, double.MinValue, 65535, "");
      if (!((System.Windows.Window)textEdit).ShowDialog().GetValueOrDefault())
      {
        return;
      }
      int value = 0;
      // Only a positive per-water channel count is used; cancelling the prompt or entering zero
      // leaves the existing mapping untouched.
      if (!int.TryParse(textEdit.Value, out value) || value <= 0)
      {
        return;
      }
      // Existing mappings are cleared first, so any channels beyond the number of waters times the
      // count end up unmapped.
      foreach (WaterMapModel model in MapList)
      {
        model.MapID = string.Empty;
      }
      int chlWater = value;
      for (int k = 0; k < WaterList.Count; k++)
      {
        for (int j = 0; j < chlWater; j++)
        {
          // Channels are filled in consecutive blocks of chlWater per water, in list order. For
          // example, a count of 2 with waters 10, 20, 30 and five channels gives rows 1-2 "10",
          // rows 3-4 "20" and row 5 "30"; m = 5 passes the end and stops the inner loop.
          int m = k * chlWater + j;
          if (m >= MapList.Count)
          {
            break;
          }
          MapList[m].MapID = WaterList[k].Item2.ToString();
        }
      }
    }

    private void menuMapRightSelect_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      SetSelectMap();
    }

    private void menuMapLeftSelect_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      SetSelectMap();
    }

    private void SetSelectMap()
    {
      try
      {
        // A selection is needed in both grids. Only the first selected water counts, and its value
        // goes to every selected channel row.
        if (dataGridRight.SelectedItems.Count <= 0 || dataGridLeft.SelectedItems.Count <= 0)
        {
          return;
        }
        int waterID = (dataGridLeft.SelectedItems[0] as Tuple<int, int>).Item2;
        foreach (object item in dataGridRight.SelectedItems)
        {
          (item as WaterMapModel).MapID = waterID.ToString();
        }
      }
      catch (Exception ex)
      {
        LogFile.LogErr(ex.ToString());
      }
    }

    private void menuDelSelectMap_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      try
      {
        // Clears the mapping of the selected channel rows only, whereas menuDelAllMap clears every
        // row.
        foreach (object selectedItem in dataGridRight.SelectedItems)
        {
          (selectedItem as WaterMapModel).MapID = string.Empty;
        }
      }
      catch (Exception ex)
      {
        LogFile.LogErr(ex.ToString());
      }
    }

    private void menuDelAllMap_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      foreach (WaterMapModel model in MapList)
      {
        model.MapID = string.Empty;
      }
    }

    private void DataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
    {
      // Validates a finished cell edit through the TextBox found inside the editing element.
      List<TextBox> list = ControlsSearchHelper.GetChildObjects<TextBox>(e.EditingElement);
      if (list?.Count == 0)
      {
        return;
      }
      TextBox textBox = list.First();
      // Blank input becomes null text, so the cell is left with no mapping.
      if (string.IsNullOrWhiteSpace(textBox.Text))
      {
        textBox.Text = null;
        return;
      }
      // Only the cell tagged "mapid" is checked against the water list.
      if (!(textBox.Tag.ToString() == "mapid"))
      {
        return;
      }
      int value = 0;
      // Non-integer or non-positive input is cleared silently, without cancelling the edit.
      if (!int.TryParse(textBox.Text, out value) || value <= 0)
      {
        textBox.Text = null;
      }
      else if (WaterList.Where((Tuple<int, int> item) => item.Item2 == value).FirstOrDefault() == null)
      {
        // A positive number that matches no water value shows an error, clears the text and
        // cancels the commit, which keeps the cell in edit mode.
        MessageBoxEx.ShowError(string.Format(Resource1.DonotExist, Resource.waterIndex), Resource.error);
        textBox.Text = null;
        e.Cancel = true;
      }
    }

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null)
      {
        handler(this, eventArgs);
      }
    }
  }

}
