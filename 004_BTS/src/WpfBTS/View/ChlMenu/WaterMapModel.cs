/*
 * Holds one row of the channel-to-water mapping grid: a 1-based position, the channel, and the
 * mapped water ID as text. Every setter skips unchanged values and raises PropertyChanged so bound
 * views refresh. StrChl is computed from Chl each time it is read and is never stored.
 */
using Common;
using System;
using System.ComponentModel;

namespace WpfBTS.View.ChlMenu
{
  public class WaterMapModel : INotifyPropertyChanged
  {
    private int index;
    private Channel chl;
    private string mapID;

    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    public int Index
    {
      get
      {
        return index;
      }
      set
      {
        if (index == value)
        {
          return;
        }
        index = value;
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Index)));
      }
    }

    public Channel Chl
    {
      get
      {
        return chl;
      }
      set
      {
        if (object.Equals(chl, value))
        {
          return;
        }
        chl = value;
        // A Chl change also announces StrChl, because StrChl has no setter of its own and its
        // bindings would otherwise keep showing the old unit-channel text.
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(StrChl)));
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Chl)));
      }
    }

    public string StrChl
    {
      get
      {
        if (Chl == null)
        {
          return string.Empty;
        }
        return string.Format("{0}-{1}", Chl.UnitIDDisplay, Chl.ChlIDDisplay);
      }
    }

    public string MapID
    {
      get
      {
        return mapID;
      }
      set
      {
        // The comparison is ordinal, so "07" and "7" count as different values and replacing one
        // with the other still raises a change.
        if (string.Equals(mapID, value, StringComparison.Ordinal))
        {
          return;
        }
        mapID = value;
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(MapID)));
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
