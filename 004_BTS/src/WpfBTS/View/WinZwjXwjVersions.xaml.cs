/*
 * Lists version information for a set of channels in a grid and can export the grid to CSV. The
 * constructor sends one GetVersionInfo request per channel, with this window as the context. The
 * OnLineMsg handler matches each reply back to its channel by device type, device ID, unit ID and
 * channel ID, then adds one row per aux channel, or a single row when the channel has none.
 * Device-wide values (device type, Zwj, client and server versions) are written only to the first
 * row. The window's size and maximized state are loaded from saved settings when the window opens
 * and written back when it closes.
 */
using Common;
using Common.Nda;
using Infrastructure.Utils;
using Microsoft.Win32;
using Network;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using WpfBTSDALib.Models;
using WpfCommon;
using WpfControl.Utils;

namespace WpfBTS.View
{
    /// <summary>
    /// WinZwjXwjVersions.xaml 的交互逻辑
    /// </summary>
    public partial class WinZwjXwjVersions : WpfControl.Controls.WindowPopup, System.Windows.Markup.IComponentConnector, INotifyPropertyChanged
    {
        #region [Property]

        public ThreadSafeObservableCollection<ZwjXwjVersionInfoModel> VersionInfos
        {
            get { return _versionInfos; }
            set
            {
                if (object.Equals(VersionInfos, value)) return;
                _versionInfos = value;
                OnPropertyChanged(nameof(VersionInfos));
            }
        }

        #endregion

        private Client _client;
        List<Channel> _listChl = new List<Channel>();
        private ThreadSafeObservableCollection<ZwjXwjVersionInfoModel> _versionInfos = new ThreadSafeObservableCollection<ZwjXwjVersionInfoModel>();

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public WinZwjXwjVersions(Client client, List<Channel> ListChl)
        {
            InitializeComponent();
            _client = client;
            _listChl = ListChl;
            // The handler is attached before the requests go out, so early replies are not missed.
            _client.OnLineMsg += _client_OnLineMsg;
            foreach (var item in _listChl)
            {
                _client.SendGetVersionInfo(item.DevType, item.DevID, item.UnitID, item.ChlID, 0, this);
            }
            // The saved size is applied after the requests are sent; replies arrive later through
            // OnLineMsg.
            InitWinConfig();
            this.DataContext = this;
            this.Closing += WinZwjXwjVersions_Closing;
        }

        private void WinZwjXwjVersions_Closing(object sender, CancelEventArgs e)
        {
            SaveWinConfig();
        }

        private void _client_OnLineMsg(NetEvent e)
        {
            if (e.MsgType == NetEvent.type.GetVersionInfo && e.Msg2 is WinZwjXwjVersions)
            {
                byte btDevType = e.DevType;
                ushort sDevID = e.DevID;
                byte btUnitID = e.UnitID;
                // Msg3 holds the channel ID and Msg1 holds the parsed version record; both are
                // cast directly.
                int nChlID = (int)e.Msg3;
                NdaDefine.NdaVersionInfo info = (NdaDefine.NdaVersionInfo)e.Msg1;
                // The row count is taken before this reply adds rows, so later code can tell
                // whether these are the first rows in the grid.
                int count = this.VersionInfos.Count;
                List<Channel> list = (from table in this._listChl
                                      where (int)table.DevType == (int)btDevType && table.DevID == sDevID && table.UnitID == btUnitID && table.ChlID == nChlID
                                      select table).ToList<Channel>();
                // A reply that matches none of the channels given to the constructor is dropped.
                if (list.Count <= 0) return;
                Channel tempChl = list[0];
                // A channel with no aux channels gets one row with AuxChlId "0" and an empty aux
                // version.
                if (tempChl.ListAuxChl.Count <= 0)
                {
                    ZwjXwjVersionInfoModel item = new ZwjXwjVersionInfoModel();
                    item.DevType = "";
                    item.DevId = tempChl.DevID.ToString();
                    item.UnitId = tempChl.UnitIDDisplay.ToString();
                    item.MainChlId = tempChl.ChlID.ToString();
                    item.AuxChlId = "0";
                    item.ZwjVersion = "";
                    item.ClientVersion = "";
                    item.ServerVersion = "";
                    item.MainXwjVersion = StrChg.ByteToStr(info.btMainXwjVer, true);
                    item.AuxXwjVersion = "";

                    VersionInfos.Add(item);
                }
                else
                {
                    foreach (AuxChl aux in tempChl.ListAuxChl)
                    {
                        ZwjXwjVersionInfoModel item = new ZwjXwjVersionInfoModel();
                        item.DevType = "";
                        item.DevId = tempChl.DevID.ToString();
                        item.UnitId = tempChl.UnitIDDisplay.ToString();
                        item.MainChlId = tempChl.ChlID.ToString();
                        item.AuxChlId = aux.AuxID.ToString();
                        item.ZwjVersion = "";
                        item.ClientVersion = "";
                        item.ServerVersion = "";
                        item.MainXwjVersion = StrChg.ByteToStr(info.btMainXwjVer, true);
                        // Each aux row looks up its own Xwj version by the aux channel's XwjID.
                        item.AuxXwjVersion = StrChg.ByteToStr(GetAuxVer(info, aux.XwjID), true);

                        VersionInfos.Add(item);
                    }
                }
                // Only the reply that adds the first rows fills the device-wide columns on row 0;
                // all later rows keep those columns empty.
                if (count == 0 && VersionInfos.Count > 0)
                {
                    VersionInfos[0].DevType = DevType.Text(tempChl.DevType);
                    VersionInfos[0].ZwjVersion = StrChg.ByteToStr(info.btZwjVer, true);
                    VersionInfos[0].ClientVersion = "BTS Client " + App.ResourceAssembly.GetName().Version.ToString() + "(2024.07.11)";
                    VersionInfos[0].ServerVersion = StrChg.ByteToStr(info.btCurServerVer, true);
                }
            }
        }
        private byte[] GetAuxVer(NdaDefine.NdaVersionInfo ver, int nXwjID)
        {
            // Only the first btAuxXwjCount entries are searched, matching on the Xwj ID.
            for (int i = 0; i < ver.btAuxXwjCount; i++)
            {
                if (ver.auxXwjVer[i].btXwjID == nXwjID) return ver.auxXwjVer[i].btXwjVer;
            }
            // When no entry matches, a one-byte zero array is returned rather than null, so
            // ByteToStr is always given an array.
            return new byte[1];
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            _client.OnLineMsg -= _client_OnLineMsg;
        }

        /// <summary>
        /// Exports the grid to the chosen CSV file, with headers on row 1 and data from row 2; the
        /// ten columns are written in a fixed order that matches the model's properties.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new SaveFileDialog();
            dialog.Filter = "*.csv|*.csv";
            var result = dialog.ShowDialog();
            if (result == true)
            {
                var csv = new CsvStreamWriter(dialog.FileName);

                for (int i = 0; i < versionDataGrid.Columns.Count; i++)//添加头
                {
                    csv[1, i + 1] = versionDataGrid.Columns[i].Header.ToString();
                }
                for (int i = 0; i < VersionInfos.Count; i++)
                {
                    csv[i + 2, 1] = VersionInfos[i].DevType;
                    csv[i + 2, 2] = VersionInfos[i].DevId;
                    csv[i + 2, 3] = VersionInfos[i].UnitId;
                    csv[i + 2, 4] = VersionInfos[i].MainChlId;
                    csv[i + 2, 5] = VersionInfos[i].AuxChlId;
                    csv[i + 2, 6] = VersionInfos[i].ZwjVersion;
                    csv[i + 2, 7] = VersionInfos[i].ClientVersion;
                    csv[i + 2, 8] = VersionInfos[i].ServerVersion;
                    csv[i + 2, 9] = VersionInfos[i].MainXwjVersion;
                    csv[i + 2, 10] = VersionInfos[i].AuxXwjVersion;
                }
                // Nothing is written to the file unless the user confirms the dialog.
                csv.Save(false);
            }
        }
        #region [Load/Save]
        public void InitWinConfig()
        {
            try
            {
                // The default size is "1240,517", used when no size has been saved.
                System.Drawing.Size s = BTSAuto81.ReadSize("ZwjXwjVerSize81", "1240,517");
                if (BTSAuto81.ReadInt("ZwjXwjVerIsMax81", "0") == 1)
                {
                    WindowState = WindowState.Maximized;
                }
                else
                {
                    // The stored width and height are applied only when the window is not
                    // maximized.
                    WindowState = WindowState.Normal;
                    Width = s.Width;
                    Height = s.Height;
                }
            }
            catch (Exception e)
            {
                // Any failure while reading settings is logged, and the window keeps its default
                // size and state.
                LogFile.LogErr(e.ToString());
            }
        }
        public void SaveWinConfig()
        {
            try
            {
                // When the window is maximized, only the flag is saved, so the last normal size
                // stored earlier is kept for the next time it opens unmaximized.
                if (WindowState == WindowState.Maximized)
                {
                    BTSAuto81.Write("ZwjXwjVerIsMax81", "1");
                }
                else
                {
                    // Width and Height are truncated to whole numbers before being stored.
                    BTSAuto81.WriteSize("ZwjXwjVerSize81", new System.Drawing.Size((int)Width, (int)Height));
                    BTSAuto81.Write("ZwjXwjVerIsMax81", "0");
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        #endregion [Load/Save]
    }
}
