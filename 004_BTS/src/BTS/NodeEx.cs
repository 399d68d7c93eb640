/*
 * Wraps each node of the device tree and turns its stored fields into the node's name, text,
 * tooltip and icon. Callers fill the fields that matter for the node's kind (server, fixture,
 * device type, device, channel, abnormal device), then call Refresh. Refresh builds the text first
 * and then picks the image. RefreshText switches on NodeType to build a lookup Name, the visible
 * Text and a multi-line Tooltip. RefreshImages chooses an image key from online state, channel
 * states and expansion, and adds an update badge. NodeExComparer sorts nodes by server IP, online
 * state, fixture ID, device type and device ID.
 */
using System;
using System.Collections.Generic;
using DevComponents.AdvTree;
using Common;
using System.Windows.Forms;
using File = System.IO.File;
using System.IO;
using Common.Resource;

namespace BTS
{
    public class NodeEx : Node
    {
        /// <summary>
        /// Records whether the update badge style is on the node, so RefreshImages builds that
        /// style only once and clears it only once.
        /// </summary>
        private bool _showedUpdate = false;
        /// <summary>
        /// 是否是拉车使用的名称
        /// </summary>
        public enum LaugType{
            fixture,
            location,
            _default,
        }
        /// <summary>
        /// Picks the prefix that LugText puts in front of Remark; with the default value no prefix
        /// is added.
        /// </summary>
        public LaugType _laugtype = LaugType._default;

        /// <summary>
        /// RefreshText and RefreshImages branch on these values. Svr, server and svr share
        /// service's value and svrList shares deviceType's, so a case written for service or
        /// deviceType also handles the aliases.
        /// </summary>
        public enum type
        {
            /// <summary>
            /// Service
            /// </summary>
			service = 0,
            /// <summary>
            /// Fixture
            /// </summary>
            fixture = 1,
            /// <summary>
            /// 设备类型（例如：BTS300-5V-20A）
            /// </summary>
            deviceType = 2,
            /// <summary>
            /// 设备
            /// </summary>
            device = 3,
            /// <summary>
            /// 设备通道
            /// </summary>
            chl = 4,
            /// <summary>
            /// 普通分类节点
            /// </summary>
            other = 5,
            /// <summary>
            /// 带图片的普通节点
            /// </summary>
            otherWithImage = 6,
            /// <summary>
            /// 表明该设备非法的节点
            /// </summary>
            AbnormalDev = 7,
            /// <summary>
            /// The server node, as the main frame's files name it (same value as service)
            /// </summary>
            Svr = service,
            server = service,
            svr = service,
            /// <summary>
            /// A device-type node (a category of devices under a server), as the upgrade menus name it
            /// </summary>
            svrList = deviceType,
        }

        /// <summary>
        /// A new node counts as a server node until NodeType is set.
        /// </summary>
        private type _nodeType = type.service;
        private bool _allowExpand = true;
        /// <summary>
        /// Gets or sets the type of the node.
        /// </summary>
        /// <value>The type of the node.</value>
        public NodeEx.type NodeType
        {
            get { return this._nodeType; }
            set { this._nodeType = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [allow expand].
        /// </summary>
        /// <value><c>true</c> if [allow expand]; otherwise, <c>false</c>.</value>
        public bool AllowExpand
        {
            get { return this._allowExpand; }
            set { this._allowExpand = value; }
        }

        /// <summary>
        /// Begins every Name that RefreshText builds for server, device-type, device, abnormal and
        /// channel nodes, and is the first sort key in NodeExComparer.
        /// </summary>
        private string _svrIP = string.Empty;
        /// <summary>
        /// Gets or sets the server IP.
        /// </summary>
        /// <value>The server IP.</value>
        public string SvrIP
        {
            get { return this._svrIP; }
            set { this._svrIP = value; }
        }

        private string _devIP = string.Empty;
        /// <summary>
        /// Gets or sets the dev IP.
        /// </summary>
        /// <value>The dev IP.</value>
        public string DevIP
        {
            get { return this._devIP; }
            set { this._devIP = value; }
        }
        private string _devGuid = string.Empty;
        public string DevGuid
        {
            get { return this._devGuid; }
            set { this._devGuid = value; }
        }

        private string _devVer = string.Empty;
        /// <summary>
        /// 自我板的应用程序版本
        /// </summary>
        public string DevVer
        {
            get { return this._devVer; }
            set { this._devVer = value; }
        }

        /// <summary>
        /// If either flag is set, RefreshText adds two trailing spaces and an update line to the
        /// tooltip, and RefreshImages shows the dev_Update badge.
        /// </summary>
        public bool MidDevUpdate { get; set; }
        public bool LowDevUpdate { get; set; }

        private Common.Version.ServerVersion _svrVersion = Common.Version.ServerVersion.Undefine;
        public Common.Version.ServerVersion SvrVersion
        {
            get { return this._svrVersion; }
            set { this._svrVersion = value; }
        }

        private string _svrBuildVer = string.Empty;
        /// <summary>
        /// 服务端构建时的版本（重构之后）
        /// </summary>
        public string SvrBuildVer
        {
            get { return this._svrBuildVer; }
            set { this._svrBuildVer = value; }
        }

        /// <summary>
        /// This and the next three status fields act as flags: any non-zero value adds a warning
        /// line to a server tooltip and gives the "warning" icon to an online server that is new
        /// enough.
        /// </summary>
        private int _svrDiskStatus;
        /// <summary>
        /// 服务端磁盘空间是否不足
        /// </summary>
        public int SvrDisStatus
        {
            get { return _svrDiskStatus; }
            set { _svrDiskStatus = value; }
        }

        private int _svrMemoryStatus;
        /// <summary>
        /// 服务端进程物理内存占用最高值
        /// </summary>
        public int SvrMemoryStatus
        {
            get { return _svrMemoryStatus; }
            set { _svrMemoryStatus = value; }
        }

        private int _svrThreadStatus;
        /// <summary>
        /// 服务端线程数最高数目
        /// </summary>
        public int SvrThreadStatus
        {
            get { return _svrThreadStatus; }
            set { _svrThreadStatus = value; }
        }

        private int _svrMysqlStatus;
        /// <summary>
        /// 服务端MySQL状态
        /// </summary>
        public int SvrMysqlStatus
        {
            get { return _svrMysqlStatus; }
            set { _svrMysqlStatus = value; }
        }

        private string _dbRoot = string.Empty;
        /// <summary>
        /// 服务端备份盘所在目录
        /// </summary>
        public string DbRoot
        {
            get { return this._dbRoot; }
            set { this._dbRoot = value; }
        }

        /// <summary>
        /// This and the other disk sizes are shown through GetDiskSize, which reads them as
        /// megabytes.
        /// </summary>
        private int _dbTotalDisk;
        /// <summary>
        /// 备份盘大小
        /// </summary>
        public int DbTotalDisk
        {
            get { return this._dbTotalDisk; }
            set { this._dbTotalDisk = value; }
        }

        private int _dbFreeDisk;
        /// <summary>
        /// 服务端备份盘的空余空间大小
        /// </summary>
        public int DbFreeDisk
        {
            get { return this._dbFreeDisk; }
            set { this._dbFreeDisk = value; }
        }

        private string _ndcRoot = string.Empty;
        /// <summary>
        /// 服务端数据盘所在目录
        /// </summary>
        public string NdcRoot
        {
            get { return this._ndcRoot; }
            set { this._ndcRoot = value; }
        }

        private int _ndcTotalDisk;
        /// <summary>
        /// 数据盘大小
        /// </summary>
        public int NdcTotalDisk
        {
            get { return this._ndcTotalDisk; }
            set { this._ndcTotalDisk = value; }
        }

        private int _ndcFreeDisk;
        /// <summary>
        /// 服务端数据盘的空余空间大小
        /// </summary>
        public int NdcFreeDisk
        {
            get { return this._ndcFreeDisk; }
            set { this._ndcFreeDisk = value; }
        }

        private int _fixtureID;
        /// <summary>
        /// 夹具ID
        /// </summary>
        public int FixtureID
        {
            get { return this._fixtureID; }
            set { this._fixtureID = value; }
        }

        public string Remark { get; set; }

        private DevType.type _deviceType;
        /// <summary>
        /// 设备兼容类型
        /// </summary>
        public DevType.type DeviceType
        {
            get { return this._deviceType; }
            set { this._deviceType = value; }
        }

        private DevType.type _realDevType;
        /// <summary>
        /// 设备实际类型
        /// </summary>
        public DevType.type RealDevType
        {
            // Returns the stored real type only while DeviceType is DEV_TYPE_INVALID; otherwise
            // the setter's value is ignored and DeviceType is returned.
            get { return DevType.type.DEV_TYPE_INVALID == this.DeviceType ? this._realDevType : this.DeviceType; }
            set { this._realDevType = value;}
        }
        
        private ushort _devID;
        /// <summary>
        /// 设备ID
        /// </summary>
        public ushort DevID
        {
            get { return this._devID; }
            set { this._devID = value; }
        }
        
        private bool _isOnline = false;
        /// <summary>
        /// 设备是否在线
        /// </summary>
        public bool IsOnline
        {
            get { return this._isOnline; }
            set { this._isOnline = value; }
        }

        private bool _isOnlinecopy = false;
        public bool IsOnlinecopy
        {
            get { return this._isOnlinecopy; }
            set { this._isOnlinecopy = value; }
        }

        /// <summary>
        /// Supplies the unit and channel IDs used by the default branch of RefreshText, which
        /// handles channel nodes.
        /// </summary>
        private Channel _chl = new Channel();
        /// <summary>
        /// 设备通道
        /// </summary>
        public Channel Chl
        {
            get { return this._chl; }
            set { this._chl = value; }
        }

        /// <summary>
        /// Gives the channel states that decide the icon of an online device or fixture; an empty
        /// list falls back to the folder icons.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();
        /// <summary>
        /// 设备通道
        /// </summary>
        public List<Channel> ListChl
        {
            get { return this._listChl; }
            set { this._listChl = value; }
        }

        private bool _enableMarkType = false;
        public bool EnableMarkType
        {
            get { return this._enableMarkType; }
            set { this._enableMarkType = value; }
        }

        /// <summary>
        /// Can only be set; images are looked up in it by key name, and a key that isn't in it
        /// leaves the node with no image.
        /// </summary>
        private ImageList _imageList = new ImageList();
        public ImageList imageList
        {
            set { this._imageList = value; }
        }

        public object Value { get; set; }
        public string YAxis { get; set; }

        /// <summary>
        /// Shared by every node; the self-protected icon reads its parity, so all protected nodes
        /// blink together when the caller steps it between refreshes.
        /// </summary>
        public static int RefreshIndex
        {
            get;
            set;
        }

        /// <summary>
        /// The image key last applied, so ImageIndex is only reassigned when the chosen key
        /// changes.
        /// </summary>
        private string _currImageName = string.Empty;

        private string _ComputerName = string.Empty;
        /// <summary>
        /// 电脑名
        /// </summary>
        public string ComputerName
        {
            get { return _ComputerName; }
            set { _ComputerName = value; }
        }

        private string _OvenNum = string.Empty;
        /// <summary>
        /// 烤箱编号
        /// </summary>
        public string OvenNum
        {
            get { return _OvenNum; }
            set { _OvenNum = value; }
        }

        private bool _bCailTool = false;
        /// <summary>
        /// 是否校准工具
        /// </summary>
        public bool IsCailTool { get { return this._bCailTool; } set { this._bCailTool = value; } }

        private uint _socketID;
        public uint SocketID { get => _socketID; set => _socketID = value; }

        public enum AbnormalType
        {
            Undefine = 0,
            DevTypeTooOld = 1,
            DevTypeTooNew = 2,
            DevIDRepeat = 3,
            GuidRepeat = 4,
        }

        private AbnormalType _AbnormalType;
        public AbnormalType AbnormalTypee { get => _AbnormalType; set => _AbnormalType = value; }

        /// <summary>
        /// Maps LaugType to a resource prefix; _default and any other value give an empty prefix,
        /// so sRemark is then just Remark.
        /// </summary>
        private string LugText(LaugType temp)
        {
            switch (temp)
            {
                case LaugType.fixture:
                    return Common.Resource.Resource.fixture;
                case LaugType.location:
                    return Common.Resource.Resource.Location;
                default:
                    {
                        return ""; 
                    }
            }
        }

        #region 方法
        /// <summary>
        /// Text is refreshed before images because RefreshImages looks for the two trailing spaces
        /// that RefreshText adds for updates. An exception is logged and not rethrown, and an
        /// exception in RefreshText skips RefreshImages.
        /// </summary>
        public void Refresh()
        {
            try
            {
                RefreshText();
                RefreshImages();
            }
            catch (Exception e)
            {
                //文本和图片刷新失败则直接记录错误日志
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Converts megabytes to a short label with one decimal place: 512 gives "512M", 2048 gives
        /// "2.0G", and 1572864 is 1536 G, which is over 1024, so it gives "1.5T". The decimal
        /// separator follows the current culture.
        /// </summary>
        private string GetDiskSize(int nValue)
        {
            // 常亮  MB
            if (nValue <= 1024)
            {
                return nValue.ToString() + "M";
            }
            //G
            double nG = nValue / 1024.0;
            if (nG <= 1024)
            {
                return String.Format("{0:F1}G", nG);
            }
            //T
            nG = nG / 1024.0;
            return String.Format("{0:F1}T", nG);
        }

        private void RefreshText()
        {
            // A null Remark concatenates as empty, so sRemark is blank only when both the prefix
            // and Remark are blank; a blank sRemark selects the default text in each branch below.
            string sRemark = LugText(this._laugtype) + Remark;
            switch (this._nodeType)
            {
                case type.service:
                    // A server node's Name is "service" plus its IP; the longer names below start
                    // with the same part so that they nest under it.
                    this.Name = "service" + _svrIP;
                    if (string.IsNullOrWhiteSpace(sRemark))
                    {
                        this.Text = _svrIP;
                    }
                    else
                    {
                        this.Text = sRemark;
                    }
                    this.Tooltip = "IP:" + this.SvrIP;
                    if (!string.IsNullOrWhiteSpace(SvrBuildVer))
                    {
                        this.Tooltip += String.Format("\n{0}:{1}", Resource.ServerVersion, SvrBuildVer);
                    }
                    // The upgrade hint is only added while the server is online and its version is
                    // below Ver_1_888; RefreshImages uses the same threshold for the "Forbit"
                    // icon.
                    if (IsOnline && this.SvrVersion < Common.Version.ServerVersion.Ver_1_888)
                    {
                        this.Tooltip += String.Format("\n{0}", Resource.pleaseUpgradeSvr);
                    }
                    if (this._svrDiskStatus != 0)
                    {
                        this.Tooltip += "\n" + Resource.svrDiskWarn;
                    }
                    if (this._svrMemoryStatus != 0)
                    {
                        this.Tooltip += "\n" + Resource.svrMemoryWarn;
                    }
                    if (this._svrThreadStatus != 0)
                    {
                        this.Tooltip += "\n" + Resource.svrThreadWarn;
                    }
                    if (this._svrMysqlStatus != 0)
                    {
                        this.Tooltip += "\n" + Resource.svrMysqlWarn;
                    }
                    if (!string.IsNullOrWhiteSpace(this._ndcRoot))
                    {
                        var tag = "\n" + Resource.currDataRoot + ":" + _ndcRoot + " " + Resource.diskTotal + ":" + GetDiskSize(_ndcTotalDisk) + " " + Resource.diskFree + ":" + GetDiskSize(_ndcFreeDisk);
                        this.Tooltip += tag;
                    }
                    // The backup disk line is added only when it names a different root than the
                    // data disk, so the same disk is not listed twice.
                    if (!string.IsNullOrWhiteSpace(this._dbRoot) && !string.Equals(this._ndcRoot, this._dbRoot))
                    {
                        var tag = "\n" + Resource.backupDataRoot + ":" + _dbRoot + " " + Resource.diskTotal + ":" + GetDiskSize(_dbTotalDisk) + " " + Resource.diskFree + ":" + GetDiskSize(_dbFreeDisk);
                        this.Tooltip += tag;
                    }

                    break;
                case type.fixture:
                    // A Remark of exactly "enable" (case-sensitive) blanks the text and returns
                    // early, leaving Name and Tooltip as they were. A null Remark doesn't match
                    // and doesn't throw.
                    if (String.Compare(Remark, "enable") == 0)
                    {
                        Text = string.Empty;
                        return;
                    }

                    Name = "fixture" + _fixtureID;
                    // With no remark the text is the oven number followed by the fixture ID, e.g.
                    // "A" and 3 give "A3". With a remark, a non-blank oven number replaces it.
                    if (string.IsNullOrWhiteSpace(sRemark))
                    {
                        this.Text = this._OvenNum + string.Format("{0}", this._fixtureID);
                    }
                    else
                    {
                        if(string.IsNullOrWhiteSpace(this._OvenNum))
                            this.Text = string.Format("{0}", sRemark);
                        else
                            this.Text = this._OvenNum;
                    }  
                    break;
                case type.deviceType:
                    // Name and Text both use DevType.Text, so two device-type nodes with the same
                    // type under one server get the same Name.
                    Name = "service" + this._svrIP + "devtype" + DevType.Text(_deviceType);
                    Text = DevType.Text(_deviceType);
                    break;
                case type.device:
                    Name = "service" + this._svrIP + "devtype" + DevType.Text(_deviceType) + "devid" + _devID;
                    if (string.IsNullOrWhiteSpace(sRemark))
                    {
                        this.Text = _ComputerName + _devID;
                    }
                    else
                    {
                        this.Text = sRemark;
                    }

                    if (this.IsCailTool)
                    {
                        this.Text += string.Format("[{0}]", Common.Resource.Resource.Tooling);
                    }

                    // IndexOf equal to 0 means DevVer starts with "4S_N."; an empty DevVer gives
                    // -1 and adds no tag.
                    if (this.DevVer.IndexOf("4S_N.") == 0)
                    {
                        this.Text += string.Format("[Can/Uart-Net]");
                    }
                   
                    // The tooltip prints the enum value of _deviceType; the real type is added
                    // only when the reported type is DEV_TYPE_INVALID.
                    this.Tooltip = String.Format("{0}:{1}", Resource.devType, this._deviceType);
                    if (DevType.type.DEV_TYPE_INVALID == this.DeviceType)
                    {
                        this.Tooltip += String.Format("\n{0}:{1}", Resource.realDevType, this._realDevType);
                    }
                    this.Tooltip += String.Format("\n{0}:{1}", Resource.devID, this._devID);
                    if (!string.IsNullOrWhiteSpace(this.DevIP))
                    {
                        this.Tooltip += "\n" + "IP:" + this.DevIP;
                    }
                    if (!string.IsNullOrWhiteSpace(this.DevGuid))
                    {
                        this.Tooltip += "\n" + "GUID:" + this.DevGuid;
                    }
                    if (!string.IsNullOrWhiteSpace(this.DevVer))
                    {
                        this.Tooltip += "\n" + Resource.ZwjVersion + ":" + this.DevVer;
                    }
                    // The two trailing spaces leave room for the top-right update badge. When
                    // there is no update, TrimEnd removes them, along with any other trailing
                    // whitespace in the text.
                    if (this.MidDevUpdate || this.LowDevUpdate)
                    {
                        this.Text += "  ";
                        this.Tooltip += "\n" + Resource.devHasUpdate;
                    }
                    else
                    {
                        Text = Text.TrimEnd();
                    }
                    break;
                case type.AbnormalDev:
                    {
                        // Adding the socket ID to the Name lets two abnormal nodes with the same
                        // type and device ID differ, for example when their IDs repeat.
                        Name = "service" + this._svrIP + "devtype" + DevType.Text(_deviceType) + "devid" + _devID + "socketid" + _socketID;
                        Text = _devID.ToString();
                        Tooltip = String.Format("{0}:{1}", Resource.devType, this._deviceType);
                        Tooltip += String.Format("\n{0}:{1}", Resource.devID, this._devID);
                        if (!string.IsNullOrWhiteSpace(this.DevIP))
                        {
                            this.Tooltip += "\n" + "IP:" + this.DevIP;
                        }
                        if (!string.IsNullOrWhiteSpace(this.DevGuid))
                        {
                            this.Tooltip += "\n" + "GUID:" + this.DevGuid;
                        }
                        // Each abnormal kind adds one explanation line; Undefine and unknown
                        // values add nothing.
                        switch (this._AbnormalType)
                        {
                            case AbnormalType.Undefine:
                                break;
                            case AbnormalType.DevTypeTooOld:
                                {
                                    this.Tooltip += "\n" + Resource.notSupportDevType;
                                }
                                break;
                            case AbnormalType.DevTypeTooNew:
                                {
                                    this.Tooltip += "\n" + Resource.pleaseUpgradeSvr;
                                }
                                break;
                            case AbnormalType.DevIDRepeat:
                                {
                                    this.Tooltip += "\n" + Resource.DevIDRepeat;
                                }
                                break;
                            case AbnormalType.GuidRepeat:
                                {
                                    this.Tooltip += "\n" + Resource.guidRepeat;
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    }
                case type.other:
                case type.otherWithImage:
                    break;
                // Handles channel nodes and any value not listed above. For example, unit 2 and
                // channel 5 give the text "2-5" and add both IDs to the Name.
                default:
                    Name = "service" + this._svrIP + "devtype" + DevType.Text(_deviceType) + "devid" + _devID + "unit" + _chl.UnitID + "chlID" + _chl.ChlID;
                    if (string.IsNullOrWhiteSpace(sRemark))
                    {
                        this.Text = string.Format("{0}-{1}", _chl.UnitID, _chl.ChlID);
                    }
                    else
                    {
                        this.Text = sRemark;
                    }
                    this.Tooltip = string.Format("{0}-{1}-{2}-{3}", _deviceType, _devID, _chl.UnitID, _chl.ChlID);
                    break;
            }
        }

        public void RefreshImages()
        {
            // Only happens if null was set through the imageList setter; then neither the icon nor
            // the update badge is changed.
            if (null == this._imageList)
            {
                return;
            }
            string imageKey = string.Empty;
            if (NodeEx.type.otherWithImage == this._nodeType)//这个类型的节点，跟着自己的子节点走
            {
                if (this.Nodes.Count > 0)
                {
                    if (this.Expanded)
                    {
                        imageKey = "onlineOpen";
                    }
                    else
                    {
                        imageKey = "onlineClose";
                    }
                }
                else
                {
                    imageKey = "onlineClose";
                }
            }
            else if (NodeEx.type.other == this._nodeType)
            {
                //这个类型的节点不显示图片
            }
            else
            {
                // Online device and fixture icons follow channel state in this priority:
                // self-protected, prototype test, running, paused, finished, then the open or
                // closed folder.
                if (this._isOnline)
                {
                    //设备和夹具，图片根据通道状态显示
                    if (NodeEx.type.device == this._nodeType || NodeEx.type.fixture == this._nodeType)
                    {
                        // Despite the names, these flags mean "at least one channel" is in that
                        // state, except allIdle, which stays true only if no channel claimed
                        // another state. allOffline starts true and is cleared as soon as any
                        // channel is online.
                        bool allProtect = false;
                        bool allPrototypeTest = false;
                        bool allRun = false;
                        bool allStop = false;
                        bool allIdle = false;
                        bool allOffline = true;
                        // With no channels, allIdle stays false and allOffline stays true, so the
                        // folder icons are used.
                        if (this.ListChl.Count > 0)
                        {
                            allIdle = true;
                            foreach (var item in this.ListChl)
                            {
                                if (false == item.IsOnline)
                                {
                                    continue;
                                }
                                allOffline = false;
                                if (WorkType.type.SelfProtected == item.WorkTypee)
                                {
                                    allProtect = true;
                                    allIdle = false;
                                    continue;
                                }
                                if (WorkType.type.ModelTest == item.WorkTypee)//这个写在运行状态之前，运行状态下过滤了原型机测试
                                {
                                    allPrototypeTest = true;
                                    allIdle = false;
                                    continue;
                                }
                                if (item.IsRunning)
                                {
                                    allRun = true;
                                    allIdle = false;
                                    continue;
                                }
                                if (WorkType.type.Pause == item.WorkTypee)
                                {
                                    allStop = true;
                                    allIdle = false;
                                    continue;
                                }
                            }
                        }
                        if (allProtect)
                        {
                            // Alternates between "protected" and "empty" with the parity of the
                            // shared RefreshIndex: 4 gives protected, 5 gives empty.
                            if (0 == RefreshIndex % 2)
                            {
                                imageKey = "protected";
                            }
                            else
                            {
                                imageKey = "empty";
                            }
                        }
                        else if (allPrototypeTest)
                        {
                            imageKey = "protected";
                        }
                        else if (allRun)
                        {
                            imageKey = "running";
                        }
                        else if (allStop)
                        {
                            imageKey = "stop";
                        }
                        else if (allIdle && (false == allOffline))//允许个别通道离线
                        {
                            imageKey = "finish";
                        }
                        else if (this.Nodes.Count > 0)
                        {
                            if (this.Expanded)
                            {
                                imageKey = "onlineOpen";
                            }
                            else
                            {
                                imageKey = "onlineClose";
                            }
                        }
                        else
                        {
                            imageKey = "onlineClose";
                        }
                    }
                    //Server根据版本号显示
                    else if (NodeEx.type.service == this.NodeType)
                    {
                        // An old server version wins over the resource warnings, and neither the
                        // server branch nor the fallbacks below look at whether the node has
                        // children.
                        if (this._svrVersion < Common.Version.ServerVersion.Ver_1_888)
                        {
                            imageKey = "Forbit";
                        }
                        else if (this._svrDiskStatus != 0 || this._svrMemoryStatus != 0 || this._svrThreadStatus != 0 || this._svrMysqlStatus != 0)
                        {
                            imageKey = "warning";
                        }
                        else if (this.Expanded)
                        {
                            imageKey = "onlineOpen";
                        }
                        else
                        {
                            imageKey = "onlineClose";
                        }
                    }
                    else if (NodeEx.type.AbnormalDev == this.NodeType)
                    {
                        imageKey = "Forbit";
                    }
                    else if (this.Expanded)
                    {
                        imageKey = "onlineOpen";
                    }
                    else
                    {
                        imageKey = "onlineClose";
                    }
                }
                else
                {
                    //设备和夹具，图片根据通道状态显示
                    if (NodeEx.type.device == this._nodeType || NodeEx.type.fixture == this._nodeType)
                    {
                        if (this.Nodes.Count > 0)
                        {
                            if (this.Expanded)
                            {
                                imageKey = "offlineOpen";
                            }
                            else
                            {
                                imageKey = "offlineClose";
                            }
                        }
                        else
                        {
                            // An offline device or fixture with no child nodes gets a separate
                            // "offline" icon instead of a folder.
                            imageKey = "offline";
                        }
                    }
                    else if (NodeEx.type.AbnormalDev == this.NodeType)
                    {
                        imageKey = "ForbitOffline";
                    }
                    else if (this.Expanded)
                    {
                        imageKey = "offlineOpen";
                    }
                    else
                    {
                        imageKey = "offlineClose";
                    }
                }
            }
            // A key that isn't in the list sets ImageIndex to -1 (no image), and _currImageName
            // still takes the new key, so a missing image is not looked up again until the key
            // changes.
            if (this._currImageName != imageKey)
            {
                if (this._imageList.Images.ContainsKey(imageKey))
                {
                    this.ImageIndex = this._imageList.Images.IndexOfKey(imageKey);
                }
                else
                {
                    this.ImageIndex = -1;
                }
                this._currImageName = imageKey;
            }
            //有可升级文件
            if (this.MidDevUpdate || this.LowDevUpdate)
            {
                // Adds the two trailing spaces here as well, in case the text was set without
                // them, and replaces the node's Style with one that draws the dev_Update image at
                // the top right.
                if (false == this._showedUpdate)
                {
                    if (false == this.Text.EndsWith("  "))
                    {
                        this.Text += "  ";
                    }
                    this.Style = new DevComponents.DotNetBar.ElementStyle
                        {
                            BackgroundImage = global::BTS.Properties.Resources.dev_Update,
                            BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopRight,
                        };
                    this._showedUpdate = true;
                }
            }
            else
            {
                if (this._showedUpdate)
                {
                    // Clears the whole Style, not just the badge, so any other style set on the
                    // node is dropped too.
                    this.Style = null;
                    this._showedUpdate = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Device types a node may stand for beyond the real ones: __All is the node of all
        /// devices together (device type 255).
        /// </summary>
        public static class devType
        {
            public const DevType.type __All = (DevType.type)255;
        }
    }
    /// <summary>
    /// Orders nodes by server IP, then online before offline, then ascending fixture ID, device
    /// type and device ID; Default is one shared instance.
    /// </summary>
    public class NodeExComparer : System.Collections.IComparer
    {
        public static NodeExComparer Default = new NodeExComparer();
        int System.Collections.IComparer.Compare(object x, object y)
        {
            // Null is rejected with an exception, never placed first or last.
            if (null == x || null == y)
            {
                throw new ArgumentException("参数不能为空");
            }
            NodeEx except_x = new NodeEx();
            // Both arguments must be exactly NodeEx at runtime; an instance of any subclass throws
            // as well.
            if (!x.GetType().Equals(except_x.GetType()) || !y.GetType().Equals(except_x.GetType()))
            {
                throw new ArgumentException("类型不一致");
            }
            except_x = null;

            NodeEx _nodeX = (NodeEx)x;
            NodeEx _nodeY = (NodeEx)y;
            // Uses the culture-sensitive string.Compare, and any non-zero result decides the order
            // on its own.
            int ipCompareResult = string.Compare(_nodeX.SvrIP, _nodeY.SvrIP);
            if (0 != ipCompareResult)
            {
                return ipCompareResult;
            }
            else//同服务端
            {
                //离线的服务端在后面
                if (!_nodeX.IsOnline && _nodeY.IsOnline)
                {
                    return 1;
                }
                if (_nodeX.IsOnline && !_nodeY.IsOnline)
                {
                    return -1;
                }
                //夹具ID排序
                if (_nodeX.FixtureID > _nodeY.FixtureID)
                {
                    return 1;
                }
                if (_nodeX.FixtureID < _nodeY.FixtureID)
                {
                    return -1;
                }

                //设备类型排序
                SByte typeX = (SByte)(_nodeX.DeviceType);
                SByte typeY = (SByte)(_nodeY.DeviceType);
                // Device types are compared as signed bytes after the cast.
                if (typeX > typeY)
                {
                    return 1;
                }
                if (typeX < typeY)
                {
                    return -1;
                }

                //设备ID排序
                if (_nodeX.DevID > _nodeY.DevID)
                {
                    return 1;
                }
                if (_nodeX.DevID < _nodeY.DevID)
                {
                    return -1;
                }

                // For example, with the same IP, both online, fixture 0, the same type and device
                // IDs 3 and 7, the result is -1; 0 is returned only when every key matches.
                return 0;
            }
        }
    }
}
