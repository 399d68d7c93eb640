/*
 * Shows a device's Zwj ID, IP, serial number and version, plus its Xwj versions, in a popup, and
 * lets the user give the device a new ID. For Plus types and for types from BTSZ_C1 on, the values
 * are read from device info the client already holds. For other types, the window sends four
 * requests and fills its bound properties as replies arrive through the client's OnLineMsg event.
 * The channel-view reply then triggers one further request for each occupied Xwj slot. Replies are
 * matched to this window by the window object that was passed along with each request.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Common;
using Common.Resource;
using Infrastructure.Utils;
using Network;
using WpfControl.Utils;


namespace WpfBTS.View
{
    /// <summary>
    /// WinSetShowZwjXwj.xaml 的交互逻辑
    /// </summary>
    public partial class WinSetShowZwjXwj : WpfControl.Controls.WindowPopup, System.Windows.Markup.IComponentConnector, INotifyPropertyChanged
    {
        #region [Property]

        /// <summary>
        /// 正位机ID
        /// </summary>
        public string ZwjID {
            get { return _zwjID; }
            set {
                // Ordinal comparison means assigning an equal string raises no PropertyChanged, so
                // bindings refresh only on real changes; the other string properties follow the
                // same pattern.
                if (string.Equals(_zwjID, value, StringComparison.Ordinal)) return;
                _zwjID = value;
                OnPropertyChanged(nameof(ZwjID));
            }
        }
        private string _zwjID;

        /// <summary>
        /// 正位机IP
        /// </summary>
        public string ZwjIp {
            get { return _zwjIP; }
            set {
                if (string.Equals(_zwjIP, value, StringComparison.Ordinal)) return;
                _zwjIP = value;
                OnPropertyChanged(nameof(ZwjIp));
            }
        }
        private string _zwjIP;
        /// <summary>
        /// 正位机序列号
        /// </summary>
        public string ZwjSn
        {
            get { return _zwjSN; }
            set {
                if (string.Equals(_zwjSN, value, StringComparison.Ordinal)) return;
                _zwjSN = value;
                OnPropertyChanged(nameof(ZwjSn));
            }
        }
        
        private string _zwjSN;
        /// <summary>
        /// 正位机版本
        /// </summary>
        public string ZwjVer 
        {
            get { return _zwjVer; }
            set {
                if (string.Equals(_zwjVer, value, StringComparison.Ordinal)) return;
                _zwjVer = value;
                OnPropertyChanged(nameof(ZwjVer));
            }
        }
        private string _zwjVer;
        /// <summary>
        /// 协处理器版本
        /// </summary>
        public string XwjVers 
        {
            get { return _xwjVer; }
            set {
                if (string.Equals(_xwjVer, value, StringComparison.Ordinal)) return;
                _xwjVer = value;
                OnPropertyChanged(nameof(XwjVers));
            }
        }
        /// <summary>
        /// Starts empty rather than null so that the += appends in InitData and in the reply
        /// handler start from an empty string.
        /// </summary>
        private string _xwjVer = string.Empty;

        /// <summary>
        /// 协处理器版本
        /// </summary>
        public ThreadSafeObservableCollection<XwjVerMode> XwjVerList
        {
            get { return _xwjVerList; }
            set {
                // Equals here compares the current collection with the new one, so assigning the
                // same collection again raises no notification.
                if (Equals(XwjVerList, value)) return;
                _xwjVerList = value;
                OnPropertyChanged(nameof(XwjVerList));
            }
        }
        private ThreadSafeObservableCollection<XwjVerMode> _xwjVerList = new ThreadSafeObservableCollection<XwjVerMode>();
        #endregion
        private DevType.type _devType;
        private ushort _devID;
        private Client _client;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="client"></param>
        public WinSetShowZwjXwj(DevType.type devType, ushort sDevID, Client client)
        {
            // The handler is attached before InitData so that replies to the requests sent there
            // reach this window.
            InitializeComponent();
            ZwjID = sDevID.ToString();
            _devID = sDevID;
            _devType = devType;
            _client = client;
            _client.OnLineMsg += _client_OnLineMsg;
            InitData();
            // DataContext is set after InitData, so bindings read whatever values InitData has
            // already filled in.
            DataContext = this;
        }
        private void InitData()
        {
            // Plus devices are checked first, so a Plus type is never handled by the BTSZ_C1
            // branch even if it is ordered after BTSZ_C1 in the enum.
            if (DevType.IsPlus(_devType))
            {
                var dev = _client.LookForDev(_devType, _devID);
                if (dev == null) return;
                ZwjIp = dev.IP;
                var v = dev.DevInfoPlus as BTSPLUS.TRespGetDeviceInfo;
                if (v == null) return;
                ZwjSn = StrChg.ByteToStr(v.DeviceInfo.SN.ToArray(), true);
                ZwjVer = StrChg.ByteToStr(v.DeviceInfo.SoftVersion.ToArray(), true);
                foreach (var info in v.DeviceInfo.XwjInfoList)
                {
                    // Each entry is the Xwj number padded to two digits, a colon and the version
                    // text; for example, number 3 gives "03:" followed by the version string.
                    var strVer = $@"{info.XwjNo:D2}:{StrChg.ByteToStr(info.SoftVersion.ToArray(), true)}";
                    XwjVerList.Add(new XwjVerMode()
                    {
                        Ver = strVer
                    });
                    XwjVers += strVer + "\r";
                }
                // Entries are joined with '\r', and only the trailing separator is removed; for
                // two entries, "01:a\r02:b\r" becomes "01:a\r02:b".
                XwjVers = XwjVers.TrimEnd('\r');
                return;
            }
            // Types at or after BTSZ_C1 in the enum take the same path as the Plus branch but read
            // DeviceInfo83 instead of DeviceInfo.
            if (_devType >= DevType.type.BTSZ_C1)
            {
                var dev = _client.LookForDev(_devType, _devID);
                if (dev == null) return;
                ZwjIp = dev.IP;
                var v = dev.DevInfoPlus as BTSPLUS.TRespGetDeviceInfo;
                if (v == null) return;
                ZwjSn = StrChg.ByteToStr(v.DeviceInfo83.SN.ToArray(), true);
                ZwjVer = StrChg.ByteToStr(v.DeviceInfo83.SoftVersion.ToArray(), true);
                foreach (var info in v.DeviceInfo83.XwjInfoList)
                {
                    var strVer = $@"{info.XwjNo:D2}:{StrChg.ByteToStr(info.SoftVersion.ToArray(), true)}";
                    XwjVerList.Add(new XwjVerMode()
                    {
                        Ver = strVer
                    });
                    XwjVers += strVer + "\r";
                }
                XwjVers = XwjVers.TrimEnd('\r');
                return;
            }
            // For older types, each request passes this window as its context, and the handler
            // below checks for that context before using a reply.
            _client.SendGetZwjIP(_devType, _devID, this);
            _client.SendGetZwjSn(_devType, _devID, this);
            _client.SendGetZwjVer(_devType, _devID, this);
            _client.SendGetChlView(_devType, _devID, this);
        }

        private void _client_OnLineMsg(NetEvent e)
        {
            switch (e.MsgType)
            {
                case NetEvent.type.GetZWJIP:
                    if (!(e.Msg2 is WinSetShowZwjXwj)) break;
                    uint ip = (uint)e.Msg1;
                    ZwjIp = StrChg.GetIpFromUint32(ip);
                    break;
                case NetEvent.type.GetDeviceSN:
                    if (!(e.Msg2 is WinSetShowZwjXwj)) break;
                    if (!(e.Msg1 is byte[] devSN)) break;
                    ZwjSn = StrChg.ByteToStr(devSN, true);
                    break;
                case NetEvent.type.GetDeviceVer:
                    if (!(e.Msg2 is WinSetShowZwjXwj)) break;
                    if (!(e.Msg1 is byte[] ver)) break;
                    ZwjVer = StrChg.ByteToStr(ver, true);
                    break;
                case NetEvent.type.GetXwjVer:
                    if (!(e.Msg2 is WinSetShowZwjXwj)) break;
                    if (!(e.Msg1 is byte[] verByte)) break;
                    byte id = (byte)e.Msg3;
                    var ver2 = new XwjVerMode
                    {
                        Ver = $@"{id:D2}:{StrChg.ByteToStr(verByte, true)}"
                    };
                    // An identical "NN:version" entry is skipped, so a repeated reply for the same
                    // Xwj adds no second entry to the list or the text.
                    if (XwjVerList.Any(v => v.Ver == ver2.Ver)) break;
                    XwjVerList.Add(ver2);
                    XwjVers += ver2.Ver + "\r";
                    break;
                case NetEvent.type.GetDeviceChlView:
                    // For this reply, the window reference is in Msg1 and the byte data is in
                    // Msg2, the reverse of the other cases.
                    if (!(e.Msg1 is WinSetShowZwjXwj)) break;
                    if (!(e.Msg2 is byte[] chlview)) break;
                    // The data is read as 32 slots of 8 bytes; a slot whose first byte is non-zero
                    // counts as occupied, and slot i asks for the version of Xwj i+1; for example,
                    // a non-zero byte at index 8 requests Xwj 2.
                    for (var i = 0; i < 32; i++)
                    {
                        // The length check stops the loop from reading past shorter data; a
                        // 16-byte array only checks slots 0 and 1.
                        if (chlview.Count() > i * 8 && chlview[i * 8] != 0)
                        {
                            _client.SendGetXwjVer(_devType, _devID, (byte)(i + 1), this);
                        }
                    }
                    break;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ushort id = 0;
            // Input that is not a number from 0 to 65535 is ignored silently and the window stays
            // open.
            if (!ushort.TryParse(ZwjID, out id)) return;
            // Rows whose ChlType equals DevType.type.ALL are treated as whole-device rows; an
            // online device of the same type that already has the requested ID blocks the change,
            // and if this device is itself online, re-entering its current ID also matches.
            if (_client.ListAllChl.Where(table => table.DevType == _devType && table.ChlType == (ChlType.type)DevType.type.ALL && table.IsOnline).Select(table => table.DevID).ToList().Contains(id))
            {
                MessageBoxEx.ShowError(Resource.devRepeat, Resource.error, this);
                return;
            }
            // The ID cannot be changed while any channel of this device is running.
            if (_client.ListAllChl.Where(table => table.DevType == _devType && table.DevID == _devID && table.ChlType != (ChlType.type)DevType.type.ALL && table.IsRunning).Count() > 0)
            {
                MessageBoxEx.ShowError(Resource.devRunning, Resource.error, this);
                return;
            }
            _client.SendSetDevID(_devType, _devID, id);
            
            // The window closes right after sending, without waiting for a reply.
            Close();
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // Detaching here stops the client from calling into this window after it has closed.
            _client.OnLineMsg -= _client_OnLineMsg;
        }
    }
    /// <summary>
    /// Wraps one "NN:version" string so it can be shown as an item in XwjVerList.
    /// </summary>
    public class XwjVerMode
    {
        public string Ver { get; set; }
    }
}
