/*
 * Backs a sidebar showing a selected device tree node: a Zwj record, its Xwj entries, views of
 * those entries grouped by version, GUID and serial number, QR code images of that text, and
 * clipboard copy commands. SetSelectedNode resets everything for a new node. OnGetXwjSn then fills
 * the Xwj list from a Device and calls HandleListCreate, which applies cached serial numbers and
 * starts a background thread. That thread regroups the lists, draws QR codes, asks BIService for
 * missing serial numbers, saves them to a JSON GUID-to-serial cache, and rebuilds the serial view.
 */
using BTSService.Services;
using Common;
using Common.Resource;
using Infrastructure.Core;
using Infrastructure.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using WpfBTS.Models;
using WpfCommon;
using WpfCommon.Helpers;
using WpfCommon.Models;
using static Common.Device;

namespace WpfBTS.ViewModel
{
    public class UcZwjXwjInfoSidebarViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Picks which block of text GetInfoStr builds. All covers the Zwj block plus every Xwj
        /// entry; each other value covers one block only. It is used for both QR codes and
        /// clipboard copies.
        /// </summary>
        public enum InfoType
        {
            All,
            Zwj,
            Xwj,
            XwjSn,
            XwjVer,
            XwjGuid
        }

        /// <summary>
        /// File name of the GUID-to-serial-number cache, combined with the current user's config
        /// directory. It is read once in the constructor and rewritten after each successful
        /// BIService lookup.
        /// </summary>
        private static readonly string GuidSnFileName = "GuidSnCache.json";

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Guid，SN号
        /// </summary>
        private Dictionary<string, string> _dicGuidSerialNo = new Dictionary<string, string>();

        #region 界面绑定属性
        private SideBarZwjInfoModel _zwjInfo = new SideBarZwjInfoModel();
        /// <summary>
        /// The setter raises change notifications for all five copy command properties as well as
        /// ZwjInfo. Each command getter builds a new RelayCommand, so bindings fetch a fresh
        /// command whenever the data behind it is replaced.
        /// </summary>
        public SideBarZwjInfoModel ZwjInfo
        {
            get => _zwjInfo;
            set
            {
                // Equals uses the model's own equality, so assigning the same instance raises no
                // notifications.
                if (Equals(_zwjInfo, value))
                {
                    return;
                }

                _zwjInfo = value;

                OnPropertyChanged(nameof(ZwjCopyCmd));
                OnPropertyChanged(nameof(XwjCopyCmd));
                OnPropertyChanged(nameof(XwjSnCopyCmd));
                OnPropertyChanged(nameof(XwjVerCopyCmd));
                OnPropertyChanged(nameof(XwjGuidCopyCmd));
                OnPropertyChanged(nameof(ZwjInfo));
            }
        }

        private ThreadSafeObservableCollection<SideBarXwjInfoModel> _xwjInfoList = new ThreadSafeObservableCollection<SideBarXwjInfoModel>();
        /// <summary>
        /// Holds one model per distinct Xwj GUID; the three grouped lists below are all derived
        /// from it. It is rebuilt in OnGetXwjSn, and its serial numbers are filled from the cache
        /// or from BIService.
        /// </summary>
        public ThreadSafeObservableCollection<SideBarXwjInfoModel> XwjInfoList
        {
            get => _xwjInfoList;
            set
            {
                if (Equals(XwjInfoList, value))
                {
                    return;
                }

                _xwjInfoList = value;

                OnPropertyChanged(nameof(ZwjCopyCmd));
                OnPropertyChanged(nameof(XwjCopyCmd));
                OnPropertyChanged(nameof(XwjSnCopyCmd));
                OnPropertyChanged(nameof(XwjVerCopyCmd));
                OnPropertyChanged(nameof(XwjGuidCopyCmd));
                OnPropertyChanged(nameof(XwjInfoList));
            }
        }

        private ThreadSafeObservableCollection<CommonItemModel> _xwjInfoSnList = new ThreadSafeObservableCollection<CommonItemModel>();
        /// <summary>
        /// Rows pair a compressed Xwj ID list (Item1) with a serial number (Item2). GroupXwjSnInfo
        /// rebuilds it only after the BIService lookup step, so it shows serials that arrived in
        /// the same pass.
        /// </summary>
        public ThreadSafeObservableCollection<CommonItemModel> XwjInfoSnList
        {
            get => _xwjInfoSnList;
            set
            {
                if (Equals(XwjInfoSnList, value))
                {
                    return;
                }

                _xwjInfoSnList = value;

                OnPropertyChanged(nameof(ZwjCopyCmd));
                OnPropertyChanged(nameof(XwjCopyCmd));
                OnPropertyChanged(nameof(XwjSnCopyCmd));
                OnPropertyChanged(nameof(XwjVerCopyCmd));
                OnPropertyChanged(nameof(XwjGuidCopyCmd));
                OnPropertyChanged(nameof(XwjInfoSnList));
            }
        }

        private ThreadSafeObservableCollection<CommonItemModel> _xwjInfoVerList = new ThreadSafeObservableCollection<CommonItemModel>();
        /// <summary>
        /// Rows pair a compressed Xwj ID list (Item1, e.g. "1~3,5") with the version string all
        /// those IDs share (Item2). GroupXwjInfo rebuilds it.
        /// </summary>
        public ThreadSafeObservableCollection<CommonItemModel> XwjInfoVerList
        {
            get => _xwjInfoVerList;
            set
            {
                if (Equals(XwjInfoVerList, value))
                {
                    return;
                }

                _xwjInfoVerList = value;

                OnPropertyChanged(nameof(ZwjCopyCmd));
                OnPropertyChanged(nameof(XwjCopyCmd));
                OnPropertyChanged(nameof(XwjSnCopyCmd));
                OnPropertyChanged(nameof(XwjVerCopyCmd));
                OnPropertyChanged(nameof(XwjGuidCopyCmd));
                OnPropertyChanged(nameof(XwjInfoVerList));
            }
        }

        private ThreadSafeObservableCollection<CommonItemModel> _xwjInfoGuidList = new ThreadSafeObservableCollection<CommonItemModel>();
        /// <summary>
        /// One row per Xwj entry, holding its ID and GUID, ordered by numeric ID rather than by
        /// list order.
        /// </summary>
        public ThreadSafeObservableCollection<CommonItemModel> XwjInfoGuidList
        {
            get => _xwjInfoGuidList;
            set
            {
                if (Equals(XwjInfoGuidList, value))
                {
                    return;
                }

                _xwjInfoGuidList = value;

                OnPropertyChanged(nameof(ZwjCopyCmd));
                OnPropertyChanged(nameof(XwjCopyCmd));
                OnPropertyChanged(nameof(XwjSnCopyCmd));
                OnPropertyChanged(nameof(XwjVerCopyCmd));
                OnPropertyChanged(nameof(XwjGuidCopyCmd));
                OnPropertyChanged(nameof(XwjInfoGuidList));
            }
        }


        private ImageSource _infoQRcode;
        /// <summary>
        /// QR image of the full GetInfoStr(InfoType.All) text. The setter is private because only
        /// the background pass and SetSelectedNode produce these images; null clears the picture.
        /// </summary>
        public ImageSource InfoQRcode
        {
            get => _infoQRcode;
            private set
            {
                if (Equals(_infoQRcode, value))
                {
                    return;
                }

                _infoQRcode = value;
                OnPropertyChanged(nameof(InfoQRcode));
            }
        }

        private ImageSource _infoZwjQRcode;
        /// <summary>
        /// QR image of the Zwj block. It is drawn twice per pass: once before the serial lookup and
        /// again afterwards, so a newly found serial number appears in the code.
        /// </summary>
        public ImageSource InfoZwjQRcode
        {
            get => _infoZwjQRcode;
            private set
            {
                if (Equals(_infoZwjQRcode, value))
                {
                    return;
                }

                _infoZwjQRcode = value;
                OnPropertyChanged(nameof(InfoZwjQRcode));
            }
        }

        private ImageSource _infoXwjSnQRcode;
        /// <summary>
        /// QR image of the serial-number grouping. InitSnInfoQRCode sets it, after BIService has
        /// answered.
        /// </summary>
        public ImageSource InfoXwjSnQRcode
        {
            get => _infoXwjSnQRcode;
            private set
            {
                if (Equals(_infoXwjSnQRcode, value))
                {
                    return;
                }

                _infoXwjSnQRcode = value;
                OnPropertyChanged(nameof(InfoXwjSnQRcode));
            }
        }

        private ImageSource _infoXwjVerQRcode;
        public ImageSource InfoXwjVerQRcode
        {
            get => _infoXwjVerQRcode;
            private set
            {
                if (Equals(_infoXwjVerQRcode, value))
                {
                    return;
                }

                _infoXwjVerQRcode = value;
                OnPropertyChanged(nameof(InfoXwjVerQRcode));
            }
        }

        private ImageSource _infoXwjGuidQRcode;
        public ImageSource InfoXwjGuidQRcode
        {
            get => _infoXwjGuidQRcode;
            private set
            {
                if (Equals(_infoXwjGuidQRcode, value))
                {
                    return;
                }

                _infoXwjGuidQRcode = value;
                OnPropertyChanged(nameof(InfoXwjGuidQRcode));
            }
        }
        #endregion


        /// <summary>
        /// Serializes concurrent OnGetXwjSn calls, so one call's Clear cannot interleave with
        /// another call's Add loop.
        /// </summary>
        private readonly object _getXwjListSyncLock = new object();
        /// <summary>
        /// Guards clearing and refilling of the four Xwj lists. SetSelectedNode and the two Group
        /// methods take it.
        /// </summary>
        private readonly object _groupXwjSync = new object();
        /// <summary>
        /// Guards the GUID-to-serial dictionary and its JSON file. Monitor locks are reentrant, so
        /// SaveGuidSnDicToIni can lock it again when called from code that already holds it.
        /// </summary>
        private readonly object _readWriteIniSync = new object();

        /// <summary>
        /// Loads the serial cache before any node is shown, so the first SetSelectedNode can
        /// already look up the Zwj serial number.
        /// </summary>
        public UcZwjXwjInfoSidebarViewModel()
        {
            GetGuidSnDicFromIni();
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Resets the sidebar for a newly selected node. The Zwj serial is cleared first, then
        /// filled only from the cache. The Xwj lists and every QR image are emptied, waiting for
        /// OnGetXwjSn to supply new entries. Exceptions are logged, not rethrown.
        /// </summary>
        public void SetSelectedNode(DeviceTreeNode node)
        {
            try
            {
                ZwjInfo.Node = node;
                ZwjInfo.SerialNo = string.Empty;
                lock (_readWriteIniSync)
                {
                    // ZwjInfo.Guid is read after Node is assigned. A blank GUID skips the cache
                    // lookup and leaves SerialNo empty.
                    if (!string.IsNullOrWhiteSpace(ZwjInfo.Guid)
                        && _dicGuidSerialNo.ContainsKey(ZwjInfo.Guid))
                    {
                        ZwjInfo.SerialNo = _dicGuidSerialNo[ZwjInfo.Guid];
                    }
                }

                // Only Device nodes pull the live version from the current client's device, looked
                // up by type and ID. If there is no client or no match, node.ZwjVer stays as it
                // was.
                if (node != null
                    && node.NodeType == DeviceTreeNodeType.Device)
                {
                    Device device = RuntimeData.CurrClient?.LookForDev(node.DevType, node.DevID);
                    if (device != null)
                    {
                        node.ZwjVer = device.ZwjVer;
                    }
                }

                ZwjInfo.Refresh();

                lock (_groupXwjSync)
                {
                    // The lists are cleared in place rather than replaced, so the collections
                    // bound to the view stay the same objects.
                    XwjInfoList.Clear();
                    XwjInfoSnList.Clear();
                    XwjInfoVerList.Clear();
                    XwjInfoGuidList.Clear();
                }

                InfoQRcode = null;

                InfoZwjQRcode = null;
                InfoXwjSnQRcode = null;
                InfoXwjVerQRcode = null;
                InfoXwjGuidQRcode = null;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public void RefreshZwjDisplay()
        {
            ZwjInfo.Refresh();

            HandleListCreate();
        }

        public void RefreshZwjHardwareInfoDisplay()
        {
            ZwjInfo.RefrehsHardware();
        }

        /// <summary>
        /// Rebuilds XwjInfoList from dev.DicXwjInfo, keeping only the first entry met for each
        /// GUID. For example, keys 3 and 7 sharing one GUID yield a single row with ID "3", if key
        /// 3 is enumerated first. A null device or dictionary leaves all lists empty and starts no
        /// background work.
        /// </summary>
        public void OnGetXwjSn(Device dev)
        {
            try
            {
                lock (_getXwjListSyncLock)
                {
                    // Falls back to a fresh collection when the list is null, so the Clear calls
                    // below have a target.
                    XwjInfoList = XwjInfoList ?? new ThreadSafeObservableCollection<SideBarXwjInfoModel>();
                    XwjInfoList.Clear();
                    XwjInfoSnList.Clear();
                    XwjInfoVerList.Clear();
                    XwjInfoGuidList.Clear();

                    if (dev == null
                        || dev.DicXwjInfo == null)
                    {
                        return;
                    }

                    foreach (KeyValuePair<int, XwjInfo> xwj in dev.DicXwjInfo)
                    {
                        if (XwjInfoList.Count(item => item.XwjGUID == xwj.Value.Guid) <= 0)
                        {
                            SideBarXwjInfoModel m = new SideBarXwjInfoModel()
                            {
                                XwjID = xwj.Key.ToString(),
                                XwjGUID = xwj.Value.Guid,
                                XwjVer = xwj.Value.Ver
                            };
                            XwjInfoList.Add(m);
                        }
                    }

                    // Runs while the lock is still held, so the background thread starts from a
                    // complete list. The thread itself runs outside this lock.
                    HandleListCreate();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fills cached serial numbers into the Xwj models, then collects the GUIDs that still need
        /// a lookup. It passes them to a new background thread, and starts a thread on every call,
        /// even when the list is empty. That way grouping and QR codes are always redrawn.
        /// </summary>
        private void HandleListCreate()
        {
            try
            {
                lock (_readWriteIniSync)
                {
                    foreach (var p in XwjInfoList)
                    {
                        if (_dicGuidSerialNo.ContainsKey(p.XwjGUID))
                        {
                            p.XwjSerialNo = _dicGuidSerialNo[p.XwjGUID];
                        }
                    }
                }

                List<string> listGuid = new List<string>();
                if (string.IsNullOrWhiteSpace(ZwjInfo.SerialNo))
                {
                    // The Zwj GUID is queried only if its serial is blank, the GUID is not made up
                    // only of '0' characters (e.g. "00000000" is skipped), and the version is
                    // present and contains neither "Vir" nor "BTS".
                    if (!string.IsNullOrWhiteSpace(ZwjInfo.Guid)
                        && !ZwjInfo.Guid.All(p => p == '0')
                        && !string.IsNullOrWhiteSpace(ZwjInfo.Ver)
                        && !ZwjInfo.Ver.Contains("Vir")
                        && !ZwjInfo.Ver.Contains("BTS"))
                    {
                        listGuid.Add(ZwjInfo.Guid);
                    }
                }

                foreach (var p in XwjInfoList.Where(item => string.IsNullOrWhiteSpace(item.XwjSerialNo)
                                                            && !string.IsNullOrWhiteSpace(item.XwjGUID)
                                                            && !item.XwjGUID.All(c => c == '0')))
                {
                    // Xwj entries are skipped when the version contains any of "Vir", "BTS",
                    // "Main", "Aux" or "A00000000_". The same blank-serial and all-zero GUID rules
                    // apply as for Zwj.
                    if (string.IsNullOrWhiteSpace(p.XwjSerialNo)
                        && !string.IsNullOrWhiteSpace(p.XwjGUID)
                        && !p.XwjGUID.All(c => c == '0')
                        && !p.XwjVer.Contains("Vir")
                        && !p.XwjVer.Contains("BTS")
                        && !p.XwjVer.Contains("Main")
                        && !p.XwjVer.Contains("Aux")
                        && !p.XwjVer.Contains("A00000000_"))
                    {
                        listGuid.Add(p.XwjGUID);
                    }
                }

                // 启动一个后台线程数据下载
                Thread threadCollectData = new Thread(DataCreateThread) { IsBackground = true };
                threadCollectData.Start(listGuid);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The background pass. It groups by version and GUID and draws those QR codes. Then, if
        /// there are GUIDs to look up, it calls BIService and applies each returned serial to the
        /// cache, the Zwj record or the first Xwj with that GUID. Last, it regroups by serial and
        /// redraws the serial and Zwj QR codes. Any exception ends the pass and is logged.
        /// </summary>
        private void DataCreateThread(object obj)
        {
            try
            {
                GroupXwjInfo();
                InitInfoQRCode();

                List<string> listGuid = obj as List<string>;
                if (listGuid != null
                    && listGuid.Any())
                {
                    ResultModelBI<DevSnBindInfoReslut> result = BIService.GetCapPredictionData(listGuid);
                    // Only Code 0 with non-null Data and DevBindInfo counts as a usable answer.
                    // Anything else leaves the cache and file untouched, but the serial grouping
                    // below still runs.
                    if (result != null
                        && result.Code == 0
                        && result.Data != null
                        && result.Data.DevBindInfo != null)
                    {
                        foreach (var p in result.Data.DevBindInfo)
                        {
                            if (!string.IsNullOrWhiteSpace(p.DevGuid))
                            {
                                lock (_readWriteIniSync)
                                {
                                    // The indexer adds or overwrites, so a later answer for the
                                    // same GUID replaces the cached serial.
                                    _dicGuidSerialNo[p.DevGuid] = p.SN;
                                }
                                // zwj
                                if (ZwjInfo.Guid == p.DevGuid)
                                {
                                    ZwjInfo.SerialNo = p.SN;
                                }
                                else  // xwj
                                {
                                    SideBarXwjInfoModel xwj = XwjInfoList.FirstOrDefault(item => item.XwjGUID == p.DevGuid);
                                    if (xwj != null)
                                    {
                                        xwj.XwjSerialNo = p.SN;
                                    }
                                }
                            }
                        }

                        // Saved once after the loop, writing the whole dictionary rather than one
                        // file write per entry.
                        SaveGuidSnDicToIni();
                    }
                }

                // Runs after the lookup, so rows group by the serials just applied.
                GroupXwjSnInfo();
                InitSnInfoQRCode();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化所有二维码
        /// </summary>
        private void InitInfoQRCode()
        {
            // A node that is not a Device clears all five images. Otherwise four images are drawn
            // from simple text; the serial image waits for InitSnInfoQRCode.
            try
            {
                if (ZwjInfo.Node.NodeType != DeviceTreeNodeType.Device)
                {
                    InfoQRcode = null;
                    InfoZwjQRcode = null;
                    InfoXwjSnQRcode = null;
                    InfoXwjVerQRcode = null;
                    InfoXwjGuidQRcode = null;

                    return;
                }

                string str = GetInfoStr(InfoType.All, true);
                InfoQRcode = QRCodeHelper.GetQRCodeImg(str, -1, 4);

                str = GetInfoStr(InfoType.Zwj, true);
                InfoZwjQRcode = QRCodeHelper.GetQRCodeImg(str, -1, 4);


                str = GetInfoStr(InfoType.XwjVer, true);
                InfoXwjVerQRcode = QRCodeHelper.GetQRCodeImg(str, -1, 4);

                str = GetInfoStr(InfoType.XwjGuid, true);
                InfoXwjGuidQRcode = QRCodeHelper.GetQRCodeImg(str, -1, 4);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化序列号二维码
        /// </summary>
        private void InitSnInfoQRCode()
        {
            try
            {
                // Non-device nodes clear only the serial image here; InitInfoQRCode already
                // cleared the rest in the same pass.
                if (ZwjInfo.Node.NodeType != DeviceTreeNodeType.Device)
                {
                    InfoXwjSnQRcode = null;
                    return;
                }

                string str = GetInfoStr(InfoType.XwjSn, true);
                InfoXwjSnQRcode = QRCodeHelper.GetQRCodeImg(str, -1, 4);

                str = GetInfoStr(InfoType.Zwj, true);
                InfoZwjQRcode = QRCodeHelper.GetQRCodeImg(str, -1, 4);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the version and GUID lists from a snapshot of XwjInfoList. Version rows follow
        /// the order in which each version first appears, with IDs compressed by ListIntToString.
        /// For example, IDs 1,2,3 on version "A" and 5 on "B" give ("1~3","A") then ("5","B").
        /// XwjID holds an integer dictionary key as text, so int.Parse accepts it.
        /// </summary>
        private void GroupXwjInfo()
        {
            try
            {
                lock (_groupXwjSync)
                {
                    XwjInfoVerList.Clear();
                    XwjInfoGuidList.Clear();
                    // ToList takes a copy, so grouping works on a fixed set even if the collection
                    // changes during the loop.
                    List<SideBarXwjInfoModel> xwjInfoList = XwjInfoList.ToList();
                    var groupedVer = xwjInfoList.GroupBy(p => p.XwjVer);
                    var sortedListById = xwjInfoList.OrderBy(p => int.Parse(p.XwjID)).ToList();

                    foreach (var item in groupedVer)
                    {
                        string ver = item.Key;
                        var groupList = item.ToList().Select(p => int.Parse(p.XwjID)).OrderBy(p => p).ToList();
                        string idStrList = string.Empty;
                        idStrList = ListIntToString(groupList);

                        XwjInfoVerList.Add(new CommonItemModel { Item1 = idStrList, Item2 = ver });
                    }

                    foreach (var item in sortedListById)
                    {
                        XwjInfoGuidList.Add(new CommonItemModel { Item1 = item.XwjID, Item2 = item.XwjGUID });
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same grouping as GroupXwjInfo but keyed on XwjSerialNo. Entries whose serial is still
        /// null form a row of their own, as do entries with an empty string.
        /// </summary>
        private void GroupXwjSnInfo()
        {
            try
            {
                lock (_groupXwjSync)
                {
                    XwjInfoSnList.Clear();

                    List<SideBarXwjInfoModel> xwjInfoList = XwjInfoList.ToList();
                    var groupedVer = xwjInfoList.GroupBy(p => p.XwjSerialNo);

                    foreach (var item in groupedVer)
                    {
                        string sn = item.Key;
                        var groupList = item.ToList().Select(p => int.Parse(p.XwjID)).OrderBy(p => p).ToList();
                        string idStrList = string.Empty;
                        idStrList = ListIntToString(groupList);

                        XwjInfoSnList.Add(new CommonItemModel { Item1 = idStrList, Item2 = sn });
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Compresses integers into runs, e.g. [1,2,3,5,7,8] gives "1~3,5,7~8". Input is sorted
        /// first. At i=3, 5 follows 3 with a gap, so "1~3," is closed; at i=4, 7 follows 5, so "5,"
        /// is closed; at the last index, "7~8," is closed. Null or empty input returns "", and [4]
        /// returns "4". A duplicate starts a new run: [2,2,3] gives "2,2~3".
        /// </summary>
        private string ListIntToString(List<int> list, string splitStr = ",", string rangeStr = "~")
        {
            int startPos = -1;
            string str = string.Empty;

            if (list == null
                || list.Count == 0)
            {
                return str;
            }

            List<int> sortList = list.OrderBy(p => p).ToList();

            for (int i = 0; i < sortList.Count; i++)
            {
                // startPos is -1 only before the first element, so the first value always opens a
                // run.
                if (startPos == -1)
                {
                    startPos = sortList[i];
                }

                // A gap closes the run that ended at the previous element. A run of length one is
                // written without the range mark.
                if (i > 0
                    && sortList[i] != (sortList[i - 1] + 1))
                {
                    if (startPos == sortList[i - 1])
                    {
                        str += $"{startPos}" + splitStr;
                    }
                    else
                    {
                        str += $"{startPos}" + rangeStr + $"{sortList[i - 1]}" + splitStr;
                    }

                    startPos = sortList[i];
                }

                // The last element always closes the open run, whether or not the gap test fired
                // on this step.
                if (i == (sortList.Count - 1))
                {
                    if (startPos == sortList[i])
                    {
                        str += $"{startPos}" + splitStr;
                    }
                    else
                    {
                        str += $"{startPos}" + rangeStr + $"{sortList[i]}" + splitStr;
                    }
                }
            }

            // 去掉后面结束的分隔符
            str = str.TrimEnd(splitStr.ToCharArray());

            return str;
        }

        /// <summary>
        /// Builds the text for QR codes and clipboard copies. With bSimple each value sits on its
        /// own line; otherwise each line is labelled with a localized Resource string. Null fields
        /// become "" in simple mode. The result is trimmed of trailing whitespace, and any
        /// exception returns "".
        /// </summary>
        private string GetInfoStr(InfoType infoType = InfoType.All, bool bSimple = true)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                if (infoType == InfoType.All || infoType == InfoType.Zwj)
                {
                    if (bSimple)
                    {
                        sb.AppendLine(ZwjInfo.DevID ?? "");
                        sb.AppendLine(ZwjInfo.Guid ?? "");
                        sb.AppendLine(ZwjInfo.Ver ?? "");
                        sb.AppendLine(ZwjInfo.SerialNo ?? "");
                    }
                    else
                    {
                        sb.AppendLine(Resource.devID + ":" + ZwjInfo.DevID);
                        sb.AppendLine(Resource.zwjGuid + ":" + ZwjInfo.Guid);
                        sb.AppendLine(Resource.ZwjVersion + ":" + ZwjInfo.Ver);
                        sb.AppendLine(Resource.SerialNum + ":" + ZwjInfo.SerialNo);
                    }

                    // Zwj returns right after its own block. All falls through to append the Xwj
                    // section.
                    if (infoType == InfoType.Zwj)
                    {
                        return sb.ToString().TrimEnd();
                    }
                }

                // All and Xwj take this branch, so the XwjSn, XwjVer and XwjGuid branches are
                // reached only when one of those is asked for alone.
                if (infoType == InfoType.All || infoType == InfoType.Xwj)
                {
                    // A blank line separates the Zwj block from the Xwj header only when All is
                    // built and there is at least one Xwj entry.
                    if (infoType == InfoType.All && XwjInfoList.Any())
                    {
                        sb.AppendLine();
                    }

                    sb.AppendLine(Resource.xwj);

                    foreach (var item in XwjInfoList)
                    {
                        if (bSimple)
                        {
                            sb.AppendLine(item.XwjID ?? "");
                            sb.AppendLine(item.XwjGUID ?? "");
                            sb.AppendLine(item.XwjVer ?? "");
                            sb.AppendLine(item.XwjSerialNo ?? "");
                            sb.AppendLine();
                        }
                        else
                        {
                            sb.AppendLine(Resource.xwjID + ":" + item.XwjID);
                            sb.AppendLine(Resource.xwjGuid + ":" + item.XwjGUID);
                            sb.AppendLine(Resource.xwjVersion + ":" + item.XwjVer);
                            sb.AppendLine(Resource.SerialNum + ":" + item.XwjSerialNo);
                            sb.AppendLine();
                        }
                    }
                }
                else if (infoType == InfoType.XwjSn)
                {
                    foreach (var item in XwjInfoSnList)
                    {
                        if (bSimple)
                        {
                            // A simple row is the compressed ID list, a tab, a space, then the
                            // value, e.g. "1~3\t A".
                            sb.AppendLine(item.Item1 + "\t " + item.Item2);
                        }
                        else
                        {
                            sb.AppendLine(Resource.xwjID + ":" + item.Item1);
                            sb.AppendLine(Resource.xwjSn + ":" + item.Item2);
                            sb.AppendLine();
                        }
                    }
                }
                else if (infoType == InfoType.XwjVer)
                {
                    foreach (var item in XwjInfoVerList)
                    {
                        if (bSimple)
                        {
                            sb.AppendLine(item.Item1 + "\t " + item.Item2);
                        }
                        else
                        {
                            sb.AppendLine(Resource.xwjID + ":" + item.Item1);
                            sb.AppendLine(Resource.xwjVersion + ":" + item.Item2);
                            sb.AppendLine();
                        }
                    }
                }
                else if (infoType == InfoType.XwjGuid)
                {
                    foreach (var item in XwjInfoGuidList)
                    {
                        if (bSimple)
                        {
                            sb.AppendLine(item.Item1 + "\t " + item.Item2);
                        }
                        else
                        {
                            sb.AppendLine(Resource.xwjID + ":" + item.Item1);
                            sb.AppendLine(Resource.xwjGuid + ":" + item.Item2);
                            sb.AppendLine();
                        }
                    }
                }

                return sb.ToString().TrimEnd();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Writes the whole cache as JSON into the user config directory, then calls
        /// SysconfigInit.NoticeRefreshConfigCompareCurveList. A failed write is logged, and the
        /// in-memory cache keeps its new values.
        /// </summary>
        private void SaveGuidSnDicToIni()
        {
            lock (_readWriteIniSync)
            {
                try
                {
                    string txt = JsonConvert.SerializeObject(this._dicGuidSerialNo);
                    FileHelper.WriteFileAllText(Path.Combine(Common.BTS.CurrUserConfigDir(), GuidSnFileName), txt);

                    SysconfigInit.NoticeRefreshConfigCompareCurveList();
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            }
        }

        /// <summary>
        /// The cache is cleared before reading. A missing file, a null result from deserialization,
        /// or a read error all leave it empty. Otherwise the deserialized dictionary replaces the
        /// instance outright.
        /// </summary>
        private void GetGuidSnDicFromIni()
        {
            lock (_readWriteIniSync)
            {
                try
                {
                    this._dicGuidSerialNo.Clear();
                    string path = Path.Combine(Common.BTS.CurrUserConfigDir(), GuidSnFileName);
                    if (File.Exists(path))
                    {
                        var dic = JsonConvert.DeserializeObject<Dictionary<string, string>>(FileHelper.GetFileAllText(path));
                        if (dic != null)
                        {
                            this._dicGuidSerialNo = dic;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            }
        }

        #region 复制命令
        /// <summary>
        /// Copies the simple Zwj block to the clipboard. The text is built when the command runs,
        /// not when the command is created.
        /// </summary>
        public System.Windows.Input.ICommand ZwjCopyCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Clipboard.SetDataObject(GetInfoStr(InfoType.Zwj, true));
                });
            }
        }

        /// <summary>
        /// Copies the Xwj header and all Xwj entries as simple text.
        /// </summary>
        public System.Windows.Input.ICommand XwjCopyCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Clipboard.SetDataObject(GetInfoStr(InfoType.Xwj, true));
                });
            }
        }

        /// <summary>
        /// Copies the serial grouping rows; they are empty until a background pass has finished
        /// GroupXwjSnInfo.
        /// </summary>
        public System.Windows.Input.ICommand XwjSnCopyCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Clipboard.SetDataObject(GetInfoStr(InfoType.XwjSn, true));
                });
            }
        }

        /// <summary>
        /// Copies the version grouping rows.
        /// </summary>
        public System.Windows.Input.ICommand XwjVerCopyCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Clipboard.SetDataObject(GetInfoStr(InfoType.XwjVer, true));
                });
            }
        }

        /// <summary>
        /// Copies the ID and GUID rows, in numeric ID order.
        /// </summary>
        public System.Windows.Input.ICommand XwjGuidCopyCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Clipboard.SetDataObject(GetInfoStr(InfoType.XwjGuid, true));
                });
            }
        }
        #endregion
    }
}
