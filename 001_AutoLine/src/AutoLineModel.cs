/*
 * Serializable data holders for a battery test line: fixture settings, schedule-progress records,
 * per-cell and per-run test data, MES request and response payloads, warehouse location messages,
 * DCR results, curve-fit parameters, regional MES endpoints and a process-wide GUID. Each class is
 * a set of properties over private fields or auto-properties. There is no logic beyond field
 * initializers and the FitParamData constructor, so nothing here validates, converts or
 * range-checks a value. Several classes nest others: PIEFBaseData holds a CellData list,
 * DummyCellListForSealChannel and LocationInfo hold a list plus a Status, and LocationPutTrayInfo
 * holds a TrayInfo plus a Status. Time values are strings everywhere except
 * JudgePressParam.FirstTime, so callers must format and parse them themselves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;
namespace AutoLine
{
    /// <summary>
    ///  <!--序号="1" 属性="DevID" 类型="ushort" 意义="设备编号" 取值范围="整数" 是否可修改="是" 是否可随系统关闭保存="否" 默认值="0" 备注="" 操作="写" 所属="AUTOLINE" 最大值="255" 最小值="0"  -->
    /// <!--序号="2" 属性="UnitID" 类型="byte" 意义="机器码" 取值范围="0:单机模块1:MES_1号机模块2:MES_2号机模块" 是否可修改="是" 是否可随系统关闭保存="否" 默认值="0" 备注="" 操作="读写" 所属="AUTOLINE" 最大值="255" 最小值="0"-->
    /// <!--序号="3" 属性="ChlID" 类型="int" 意义="治具通道" 取值范围="正整数" 是否可修改="是" 是否可随系统关闭保存="否" 默认值="1" 备注="" 操作="读写" 所属="AUTOLINE" 最大值="65535" 最小值="1"-->
    /// <!--序号="4" 属性="remark" 类型="string" 意义="备注" 取值范围="无" 是否可修改="是" 是否可随系统关闭保存="否" 默认值="" 备注="" 操作="读写" 所属="AUTOLINE" 最大值="" 最小值=""   -->
    /// <!--序号="5" 属性="Index" 类型="int" 意义="显示顺序" 取值范围="正整数" 是否可修改="是" 是否可随系统关闭保存="否" 默认值="0" 备注="" 操作="读写" 所属="AUTOLINE" 最大值="65535" 最小值="0"-->
    /// <!--序号="6" 属性="FixID" 类型="int" 意义="治具类型" 取值范围="正整数" 是否可修改="是" 是否可随系统关闭保存="否" 默认值="0" 备注="" 操作="读写" 所属="AUTOLINE" 最大值="65535" 最小值="0"-->
    /// </summary>
    [Serializable]
    public class FixtureConfig
    {
        /// <summary>
        /// The setter stores any UInt16 from 0 to 65535. Keeping to the 0 to 255 limit listed in
        /// the summary is left to whoever assigns the value, since nothing here clamps it.
        /// </summary>
        private UInt16 _devID;
        [IniConventionalAttributes]
        public UInt16 DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }
        /// <summary>
        /// The byte type itself bounds UnitID to 0 to 255, matching the summary. A caller narrowing
        /// a larger int must cast, and an unchecked cast wraps: (byte)300 becomes 44.
        /// </summary>
        private byte _unitID;
        [IniConventionalAttributes]
        public byte UnitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }
        /// <summary>
        /// ChlID is held as a plain int, so the summary's 1 to 65535 range is a convention only. A
        /// new instance holds 0 because the field has no initializer.
        /// </summary>
        private int _chlID;
        [IniConventionalAttributes]
        public int ChlID
        {
            get { return _chlID; }
            set { _chlID = value; }
        }
        /// <summary>
        /// The initializer makes a freshly built config read an empty string rather than null. The
        /// setter still accepts null if a caller assigns it.
        /// </summary>
        private string _remark = string.Empty;
        [IniConventionalAttributes]
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// Index is a plain int ordering value; ties and gaps are not resolved here.
        /// </summary>
        private int _index;
        [IniConventionalAttributes]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// FixID is an int here, but MesRequestInfo.FixId is a string. Moving a value between them
        /// needs ToString or a parse.
        /// </summary>
        private int _fixID;
        [IniConventionalAttributes]
        public int FixID
        {
            get { return _fixID; }
            set { _fixID = value; }
        }
    }

    /// <summary>
    /// 用于存储已创建的计划进度到ScheduleProgress.txt中的数据结构
    /// </summary>
    [Serializable]
    public class ScheduleTable
    {
        /// <summary>
        /// Every reference field in ScheduleTable starts as null because none has an initializer.
        /// Readers must allow for unset strings.
        /// </summary>
        private string _machineID;

        public string MachineID
        {
            get { return _machineID; }
            set { _machineID = value; }
        }
        /// <summary>
        /// DeviceNo is UInt16 here but int in PIEFBaseData and CellNameTable. Going from int to
        /// this field needs an explicit cast, and an unchecked cast wraps: (ushort)70000 becomes
        /// 4464.
        /// </summary>
        private UInt16 _deviceNo;

        public UInt16 DeviceNo
        {
            get { return _deviceNo; }
            set { _deviceNo = value; }
        }
        /// <summary>
        /// ZoneNo is a byte here and in PIEFBaseData, so a value copies across without a cast.
        /// </summary>
        private byte _zoneNo;

        public byte ZoneNo
        {
            get { return _zoneNo; }
            set { _zoneNo = value; }
        }
        /// <summary>
        /// TestName, FileName, Schedule and Path are free-form strings. No format or existence
        /// check on the path is made here.
        /// </summary>
        private string _testName;

        public string TestName
        {
            get { return _testName; }
            set { _testName = value; }
        }
        private string _fileName;

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
        private string _schedule;

        public string Schedule
        {
            get { return _schedule; }
            set { _schedule = value; }
        }
        private string _path;

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
        /// <summary>
        /// StartTime is a string, so its format is whatever the writer chose. Comparing two such
        /// values as strings only orders them correctly if both use the same sortable layout.
        /// </summary>
        private string _startTime;

        public string StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        /// <summary>
        /// EndTime stays null until assigned. A null end time can stand apart from an empty one
        /// only if writers keep that distinction.
        /// </summary>
        private string _endTime;

        public string EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        /// <summary>
        /// OverFlag is a byte here but an int in PIEFBaseData. Copying from here to there widens
        /// implicitly, while the reverse needs a cast that wraps values above 255.
        /// </summary>
        private byte _overFlag;

        public byte OverFlag
        {
            get { return _overFlag; }
            set { _overFlag = value; }
        }
        /// <summary>
        /// 序号 
        /// </summary>
        public string EndProductNO { get; set; }

        /// <summary>
        /// 用于存储工程文件中是否有AgDevice工步  
        /// </summary>
        public bool IschangeAgDevice { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateBy { get; set; }

        /// <summary>
        /// 开始日期
        /// </summary>
        public string StartDate { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string Operator { get; set; }
    }

    //对应数据库中Cell_Information表
    /// <summary>
    /// 存储具体电池的状态数据，用于录入MES
    /// </summary>
    [Serializable]
    public class CellData
    {
        /// <summary>
        /// CellName holds the barcode string. It starts as null, not empty.
        /// </summary>
        private string _cellName;
        /// <summary>
        /// 条码号
        /// </summary>
        public string CellName
        {
            get { return _cellName; }
            set { _cellName = value; }
        }
        /// <summary>
        /// ChannelIndex is a plain int with no lower bound, so whether channels count from 0 or 1
        /// is decided where it is filled.
        /// </summary>
        private int _channelIndex;
        /// <summary>
        /// 这里使用CellNo
        /// </summary>
        public int ChannelIndex
        {
            get { return _channelIndex; }
            set { _channelIndex = value; }
        }
    }

    /// <summary>
    /// PIEFBaseData holds one test run together with its cells in ListCell. Many of its fields
    /// mirror ScheduleTable but use int for DeviceNo and OverFlag, and it adds CellCountTest,
    /// MIPackageNo and TestType.
    /// </summary>
    [Serializable]
    public  class PIEFBaseData
    {
        /// <summary>
        /// CellCountTest is stored on its own, and nothing links it to ListCell.Count. Code that
        /// adds or removes cells must update it to keep the two in step.
        /// </summary>
        private int _cellCountTest;

        public int CellCountTest
        {
            get { return _cellCountTest; }
            set { _cellCountTest = value; }
        }
        /// <summary>
        /// DeviceNo is an int, so any ushort from ScheduleTable.DeviceNo fits without loss.
        /// </summary>
        private int _deviceNo;

        public int DeviceNo
        {
            get { return _deviceNo; }
            set { _deviceNo = value; }
        }
        private string _endTime;

        public string EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        private string _fileName;

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
        /// <summary>
        /// MachineNo is a string here, while ScheduleTable names the matching value MachineID.
        /// </summary>
        private string _machineNo;

        public string MachineNo
        {
            get { return _machineNo; }
            set { _machineNo = value; }
        }
        private string _mIPackageNo;

        public string MIPackageNo
        {
            get { return _mIPackageNo; }
            set { _mIPackageNo = value; }
        }
        /// <summary>
        /// OverFlag is an int here, so values above 255 survive in this class but not after a cast
        /// to ScheduleTable's byte field.
        /// </summary>
        private int _overFlag;

        public int OverFlag
        {
            get { return _overFlag; }
            set { _overFlag = value; }
        }
        private string _path;

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
        private string _schedule;

        public string Schedule
        {
            get { return _schedule; }
            set { _schedule = value; }
        }
        private string _startTime;

        public string StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        private string _testName;

        public string TestName
        {
            get { return _testName; }
            set { _testName = value; }
        }
        /// <summary>
        /// TestType is a free string, and no set of allowed values is enforced here.
        /// </summary>
        private string _testType;

        public string TestType
        {
            get { return _testType; }
            set { _testType = value; }
        }
        private byte _zoneNo;

        public byte ZoneNo
        {
            get { return _zoneNo; }
            set { _zoneNo = value; }
        }
        /// <summary>
        /// The list is created with the object, so ListCell.Add works on a new instance without a
        /// null check. The setter accepts any reference, including null, and the getter then
        /// returns that null.
        /// </summary>
        private List<CellData> _listCell = new List<CellData>();

        public List<CellData> ListCell
        {
            get { return _listCell; }
            set { _listCell = value; }
        }
    }

    /// <summary>
    /// CellNameTable links a cell barcode to its cell number and device, along with the table name,
    /// path, schedule and creation time of the record.
    /// </summary>
    [Serializable]
    public class CellNameTable
    {
        private string _cellName;

        public string CellName
        {
            get { return _cellName; }
            set { _cellName = value; }
        }
        /// <summary>
        /// CellNo is the number that CellData.ChannelIndex is documented to carry.
        /// </summary>
        private int _cellNo;

        public int CellNo
        {
            get { return _cellNo; }
            set { _cellNo = value; }
        }
        private int _deviceNo;

        public int DeviceNo
        {
            get { return _deviceNo; }
            set { _deviceNo = value; }
        }
        private string _path;

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
        /// <summary>
        /// TableName is a plain string. Whatever uses it as a table identifier must supply a valid
        /// name, since nothing checks it here.
        /// </summary>
        private string _tableName;

        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        private string _schedule;
        public string Schedule
        {
            get { return _schedule; }
            set { _schedule = value; }
        }
        /// <summary>
        /// CreatTime is a string like the other times in this file, so no parsing happens on
        /// assignment.
        /// </summary>
        private string _creatTime;

        public string CreatTime
        {
            get { return _creatTime; }
            set { _creatTime = value; }
        }
        private string _testName;

        public string TestName
        {
            get { return _testName; }
            set { _testName = value; }
        }
        private string _fileName;

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
    }

    /// <summary>
    /// FormationResult pairs a channel number with a barcode and an int test result.
    /// </summary>
    [Serializable]
    public class FormationResult
    {
        private int _chlNo;

        public int ChlNo
        {
            get { return _chlNo; }
            set { _chlNo = value; }
        }
        /// <summary>
        /// The property is named strBarcode in lower camel case, unlike StrBarcode in the other
        /// classes. Serializers or binders that match by name will see the two spellings as
        /// different members.
        /// </summary>
        private string _strBarcode;

        public string strBarcode
        {
            get { return _strBarcode; }
            set { _strBarcode = value; }
        }
        /// <summary>
        /// TestResult is an int, and the meaning of its values is not defined in this class.
        /// </summary>
        private int _testResult;

        public int TestResult
        {
            get { return _testResult; }
            set { _testResult = value; }
        }
    }

    /// <summary>
    /// JudgePressParam holds a validity flag and a timestamp for one judgment.
    /// </summary>
    [Serializable]
   public class JudgePressParam
    {
        /// <summary>
        /// The flag reads false until set.
        /// </summary>
        private bool _bfirstVaild;
        public bool bFirstVaild
        {
            get { return _bfirstVaild; }
            set { _bfirstVaild = value; }
        }

        /// <summary>
        /// The initializer stamps each new instance with the local time at construction, so
        /// FirstTime is never DateTime.MinValue on a new object. Binary deserialization does not
        /// run field initializers; a deserialized object instead carries the time that was stored.
        /// </summary>
        private DateTime _firstTime = DateTime.Now;
        public DateTime FirstTime
        {
            get { return _firstTime; }
            set { _firstTime = value; }
        }
    }

    /// <summary>
    /// 用于存储传传递给MES接口的信息
    /// </summary>
    [Serializable]
    public class MesTrayInfo
    {
        /// <summary>
        /// MesTrayInfo carries the site, tray code, mode and MES credentials for a tray-level call.
        /// It is a subset of the fields in MesRequestInfo.
        /// </summary>
        private string _site;
        /// <summary>
        /// 工厂
        /// </summary>
        public string Site
        {
            get { return _site; }
            set { _site = value; }
        }
        private string _trayCode;
        /// <summary>
        /// 托盘编号
        /// </summary>
        public string TrayCode
        {
            get { return _trayCode; }
            set { _trayCode = value; }
        }
        /// <summary>
        /// Mode is free text here. MesRequestInfo splits the same idea into StepMode and CellMode.
        /// </summary>
        private string _mode;
        /// <summary>
        /// 模式
        /// </summary>
        public string Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        private string _mesUserName;
        /// <summary>
        /// Mes上传用户名
        /// </summary>
        public string MesUserName
        {
            get { return _mesUserName; }
            set { _mesUserName = value; }
        }
        private string _mesPasswd;
        /// <summary>
        /// Mes上传密码
        /// </summary>
        public string MesPasswd
        {
            get { return _mesPasswd; }
            set { _mesPasswd = value; }
        }
    }
    /// <summary>
    /// 用于存储传传递给MES接口的信息
    /// </summary>
    [Serializable]
    public class MesRequestInfo
    {
        /// <summary>
        /// MesRequestInfo is the wide payload for MES calls. It holds connection data (URL,
        /// MesTimeOut, credentials), routing data (Operation, Resource, DcGroup) and measured
        /// values grouped under the DCR region. Nearly every field is a string, so numeric readings
        /// keep whatever text format the producer wrote.
        /// </summary>
        private string _site;
        /// <summary>
        /// 工厂
        /// </summary>
        public string Site
        {
            get { return _site; }
            set { _site = value; }
        }
        private string _stepMode;
        /// <summary>
        /// 模式
        /// </summary>
        public string StepMode
        {
            get { return _stepMode; }
            set { _stepMode = value; }
        }
        private string _cellMode;
        /// <summary>
        /// 模式
        /// </summary>
        public string CellMode
        {
            get { return _cellMode; }
            set { _cellMode = value; }
        }
        private string _operation;
        /// <summary>
        /// 操作
        /// </summary>
        public string Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }
        private string _operatRevision;
        /// <summary>
        /// 操作版本号
        /// </summary>
        public string OperatRevision
        {
            get { return _operatRevision; }
            set { _operatRevision = value; }
        }
        private string _resource;
        /// <summary>
        /// 资源编号
        /// </summary>
        public string Resource
        {
            get { return _resource; }
            set { _resource = value; }
        }
        /// <summary>
        /// TrayCode and StrBarcode are separate fields, so a request can carry both a tray and a
        /// single cell code.
        /// </summary>
        private string _trayCode;
        /// <summary>
        /// 托盘编号
        /// </summary>
        public string TrayCode
        {
            get { return _trayCode; }
            set { _trayCode = value; }
        }
        private string _mesUserName;
        /// <summary>
        /// Mes上传用户名
        /// </summary>
        public string MesUserName
        {
            get { return _mesUserName; }
            set { _mesUserName = value; }
        }
        private string _mesPasswd;
        /// <summary>
        /// Mes上传密码
        /// </summary>
        public string MesPasswd
        {
            get { return _mesPasswd; }
            set { _mesPasswd = value; }
        }
        private string _strBarcode;
        /// <summary>
        /// 电芯条码
        /// </summary>
        public string StrBarcode
        {
            get { return _strBarcode; }
            set { _strBarcode = value; }
        }

        /// <summary>
        /// sfc starts as an empty string rather than null, unlike most strings in this class. A
        /// check for empty therefore covers the unset case.
        /// </summary>
        private string _sfc= "";
        /// <summary>
        /// 序列号
        /// </summary>
        public string sfc
        {
            get { return _sfc; }
            set { _sfc = value; }
        }
        /// <summary>
        /// DcGroup and DcGroupVerison are independent strings, and nothing here keeps a version
        /// paired with its group.
        /// </summary>
        private string _dcGroup;
        /// <summary>
        /// 根据工步名解析成
        /// </summary>
        public string DcGroup
        {
            get { return _dcGroup; }
            set { _dcGroup = value; }
        }
        private string _dcGroupVerison;
        public string DcGroupVerison
        {
            get { return _dcGroupVerison; }
            set { _dcGroupVerison = value; }
        }
        private string _controlSystemID;
        public string ControlSystemID
        {
            get { return _controlSystemID; }
            set { _controlSystemID = value; }
        }
        private string _channelID;
        public string ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }
        private string _user;
        public string User
        {
            get { return _user; }
            set { _user = value; }
        }
        /// <summary>
        /// ActivityID is a string even though it counts actions. Incrementing it means parsing and
        /// re-formatting it at the call site.
        /// </summary>
        private string _activityID;
        /// <summary>
        /// 记录动作次数，失败之后再次上也填写
        /// </summary>
        public string ActivityID
        {
            get { return _activityID; }
            set { _activityID = value; }
        }
        private string _url;
        /// <summary>
        /// 网络地址
        /// </summary>
        public string URL
        {
            get { return _url; }
            set { _url = value; }
        }
        /// <summary>
        /// The timeout is a string, and its unit is not fixed here. The code that issues the
        /// request must parse it and handle text that is not a number.
        /// </summary>
        private string _mesTimeOut;
        /// <summary>
        /// 网络超时时间
        /// </summary>
        public string MesTimeOut
        {
            get { return _mesTimeOut; }
            set { _mesTimeOut = value; }
        }
        /// <summary>
        /// Empty by default, so a fresh request reports no NC code rather than null.
        /// </summary>
        private string  _mesFailedNC= "";
        /// <summary>
        /// 上传结果判断后异NC
        /// </summary>
        public string MesFailedNC
        {
            get { return _mesFailedNC; }
            set { _mesFailedNC = value; }
        }
        /// <summary>
        /// The over-station mode also defaults to empty, and its allowed values are not listed
        /// here.
        /// </summary>
        private string  _mesOverStationMode= "";
        /// <summary>
        /// 过站模式
        /// </summary>
        public string MesOverStationMode
        {
            get { return _mesOverStationMode; }
            set { _mesOverStationMode = value; }
        }
        /// <summary>
        /// SocDataPath and SocStartTime are plain strings with no check that the path exists.
        /// </summary>
        private string _socDataPath;
        /// <summary>
        /// SOC_DATA_PATH
        /// </summary>
        public string SocDataPath
        {
            get { return _socDataPath; }
            set { _socDataPath = value; }
        }
        private string _socStartTime;
        /// <summary>
        /// SOC开始时间
        /// </summary>
        public string SocStartTime
        {
            get { return _socStartTime; }
            set { _socStartTime = value; }
        }
        /// <summary>
        /// BackupPath is not validated. An unset value is null.
        /// </summary>
        private string _backupPath;
        /// <summary>
        /// 备份文件地址
        /// </summary>
        public string BackupPath
        {
            get { return _backupPath; }
            set { _backupPath = value; }
        }


        #region DCR预留数据
        /// <summary>
        /// The backing fields for the DCR group have no initializers, so every property in the
        /// region reads null until assigned.
        /// </summary>
        private string _fixId;
        private string _capPath;
        private string _capTem;
        private string _capVdew;
        private string _capStartTem;
        /// <summary>
        /// 治具ID
        /// </summary>
        public string FixId
        {
            get { return _fixId; }
            set { _fixId = value; }
        }

        /// <summary>
        /// 容量测试的 DataBA.csv 全路径  D:\XB_DATA\LTMIP181600\FRNV34CDA2D84051402\CapBufferA\BufferDataBA.csv
        /// </summary>
        public string CapPath
        {
            get { return _capPath; }
            set { _capPath = value; }
        }

        /// <summary>
        /// 容量测试的 第四列,的平均值  48
        /// </summary>
        public string CapTem
        {
            get { return _capTem; }
            set { _capTem = value; }
        }


        /// <summary>
        /// 容量测试的 第5列,的最大值  4249
        /// </summary>
        public string CapVdew
        {
            get { return _capVdew; }
            set { _capVdew = value; }
        }

        /// <summary>
        /// 容量测试的 第三列，第一次值  48
        /// </summary>
        public string CapStartTem
        {
            get { return _capStartTem; }
            set { _capStartTem = value; }
        }


        /// <summary>
        /// One private field per uppercase property below. These are string fields and start as
        /// null; the region's only non-string field is _isLeftTray.
        /// </summary>
        private string _AGD4;
        private string _AGLCC;
        private string _AGLDC;
        private string _AGMV;
        private string _TCCCV;
        private string _D1C1;
        private string _D1D3;
        private string _D2C1;
        private string _AGSTARTTIME;
        private string _AGODATA;
        private string _FORIGDATA;
        private string _FOSTATIME;
        private string _FOSTARTTEMP;
        private string _FPRESS;
        private string _PROCESSFILEPATH;
        private string _FOMACHINEID;
        private string _FTEMPHOT;
        private string _ENDTIME;
        private string _COLDPRESS;
        private string _FTEMPCOOL;
        private string _COLDPRTIME;
        private string _FOENDTIME;

        /// <summary>
        /// 第一次电压，搁置 3V状态 
        /// </summary>
        public string AGD4
        {
            get { return _AGD4; }
            set { _AGD4 = value; }
        }

        /// <summary>
        /// 第一次电流，搁置3V状态  
        /// </summary>
        public string AGLCC
        {
            get { return _AGLCC; }
            set { _AGLCC = value; }
        }

        /// <summary>
        /// 第二次电压，搁置3V状态  
        /// </summary>
        public string AGLDC
        {
            get { return _AGLDC; }
            set { _AGLDC = value; }
        }

        /// <summary>
        /// 电池内阻
        /// </summary>
        public string AGMV
        {
            get { return _AGMV; }
            set { _AGMV = value; }
        }

        /// <summary>
        /// CC电压 
        /// </summary>
        public string TCCCV
        {
            get { return _TCCCV; }
            set { _TCCCV = value; }
        }

        /// <summary>
        /// 取第一个电流数值 -1A 
        /// </summary>
        public string D1C1
        {
            get { return _D1C1; }
            set { _D1C1 = value; }
        }

        /// <summary>
        /// 取第一个电压数值 4.1
        /// </summary>
        public string D1D3
        {
            get { return _D1D3; }
            set { _D1D3 = value; }
        }

        /// <summary>
        /// 取第二个电流值  -0.05A
        /// </summary>
        public string D2C1
        {
            get { return _D2C1; }
            set { _D2C1 = value; }
        }

        /// <summary>
        /// 搁置 3V 状态,的开始时间
        /// </summary>
        public string AGSTARTTIME
        {
            get { return _AGSTARTTIME; }
            set { _AGSTARTTIME = value; }
        }

        /// <summary>
        /// 格式化后的数据的绝对路径 
        /// </summary>
        public string AGODATA
        {
            get { return _AGODATA; }
            set { _AGODATA = value; }
        }

        /// <summary>
        /// 格式化前的数据路径，DataA.csv 或  DataB.csv 两者其一（取第一个判定获取的值）
        /// </summary>
        public string FORIGDATA
        {
            get { return _FORIGDATA; }
            set { _FORIGDATA = value; }
        }

        /// <summary>
        /// 化成的开始时间
        /// </summary>
        public string FOSTATIME
        {
            get { return _FOSTATIME; }
            set { _FOSTATIME = value; }
        }

        /// <summary>
        /// 化成前的第 4 列的第一次开始的值288
        /// </summary>
        public string FOSTARTTEMP
        {
            get { return _FOSTARTTEMP; }
            set { _FOSTARTTEMP = value; }
        }

        /// <summary>
        /// 非强制成形阶段 压力值  1
        /// </summary>
        public string FPRESS
        {
            get { return _FPRESS; }
            set { _FPRESS = value; }
        }

        /// <summary>
        /// 后化成的绝对路径 
        /// </summary>
        public string PROCESSFILEPATH
        {
            get { return _PROCESSFILEPATH; }
            set { _PROCESSFILEPATH = value; }
        }

        /// <summary>
        /// 调用的哪台机器吧
        /// </summary>
        public string FOMACHINEID
        {
            get { return _FOMACHINEID; }
            set { _FOMACHINEID = value; }
        }

        /// <summary>
        /// 化成时,的高温保温 X 取的定值。10?
        /// </summary>
        public string FTEMPHOT
        {
            get { return _FTEMPHOT; }
            set { _FTEMPHOT = value; }
        }

        /// <summary>
        /// 化成结束时间
        /// </summary>
        public string ENDTIME
        {
            get { return _ENDTIME; }
            set { _ENDTIME = value; }
        }

        /// <summary>
        /// 冷压状态下的 压力传感器值   0.1
        /// </summary>
        public string COLDPRESS
        {
            get { return _COLDPRESS; }
            set { _COLDPRESS = value; }
        }

        /// <summary>
        /// 后化成中,的 常温保温 X  20
        /// </summary>
        public string FTEMPCOOL
        {
            get { return _FTEMPCOOL; }
            set { _FTEMPCOOL = value; }
        }

        /// <summary>
        /// 冷压的时间 0.1
        /// </summary>
        public string COLDPRTIME
        {
            get { return _COLDPRTIME; }
            set { _COLDPRTIME = value; }
        }

        /// <summary>
        /// FOENDTIME has no summary. Like the other times here it is a string and is null until
        /// set.
        /// </summary>
        public string FOENDTIME
        {
            get { return _FOENDTIME; }
            set { _FOENDTIME = value; }
        }
        /// <summary>
        /// False by default, so a request that never sets it reads as not the left tray.
        /// </summary>
        private bool _isLeftTray;

        /// <summary>
        /// 取左右托盘
        /// </summary>
        public bool IsLeftTray
        {
            get { return _isLeftTray; }
            set { _isLeftTray = value; }
        }

        #endregion


        /// <summary>
        /// ICOutTime, ICStartLeak and HighTemp sit outside the DCR region but follow the same
        /// pattern: string fields that are null until assigned.
        /// </summary>
        private string _ICOutTime;

        public string ICOutTime
        {
            get { return _ICOutTime; }
            set { _ICOutTime = value; }
        }

        private string _ICStartLeak;

        public string ICStartLeak
        {
            get { return _ICStartLeak; }
            set { _ICStartLeak = value; }
        }

        private string _HighTemp;

        public string HighTemp
        {
            get { return _HighTemp; }
            set { _HighTemp = value; }
        }

        /// <summary>
        /// This field is independent of _PROCESSFILEPATH above, so the two can hold different paths
        /// at once.
        /// </summary>
        private string _ProcessfilePath;

        public string ProcessfilePath
        {
            get { return _ProcessfilePath; }
            set { _ProcessfilePath = value; }
        }

        /// <summary>
        /// CapOutTime is a string time, parsed only by whoever consumes it.
        /// </summary>
        private string _CapOutTime;

        public string CapOutTime
        {
            get { return _CapOutTime; }
            set { _CapOutTime = value; }
        }

        /// <summary>
        /// CAPAC7 and CAPAC4 are separate strings with no relation enforced between them.
        /// </summary>
        private string _CAPAC7;

        public string CAPAC7
        {
            get { return _CAPAC7; }
            set { _CAPAC7 = value; }
        }

        private string _CAPAC4;

        public string CAPAC4
        {
            get { return _CAPAC4; }
            set { _CAPAC4 = value; }
        }
    }

    /// <summary>
    /// 用于存储传传递给MES接口的信息
    /// </summary>
    [Serializable]
    public class LocationRequestInfo
    {
        /// <summary>
        /// LocationRequestInfo carries a warehouse location request and its reply fields. Zone,
        /// row, column and layer identify the slot, and StatusCode, StrMsg and the Reserved pair
        /// receive results.
        /// </summary>
        private string _zone;
        /// <summary>
        /// 门号
        /// </summary>
        [IniConventionalAttributes]
        public string Zone
        {
            get { return _zone; }
            set { _zone = value; }
        }
        /// <summary>
        /// RowNo, ColNo and LayerNo start at 0 and accept any int. Whether 0 is a valid slot is
        /// decided by the code that consumes them.
        /// </summary>
        private int _rowNo;
        /// <summary>
        /// 行号
        /// </summary>
        [IniConventionalAttributes]
        public int RowNo
        {
            get { return _rowNo; }
            set { _rowNo = value; }
        }
        private int _colNo;
        /// <summary>
        /// 列号
        /// </summary>
        [IniConventionalAttributes]
        public int ColNo
        {
            get { return _colNo; }
            set { _colNo = value; }
        }
        private int _layerNo;
        /// <summary>
        /// 层号
        /// </summary>
        [IniConventionalAttributes]
        public int LayerNo
        {
            get { return _layerNo; }
            set { _layerNo = value; }
        }
        /// <summary>
        /// LocatStatus has no summary. It is a plain int separate from ChlStatus.
        /// </summary>
        private int _locatStatus;
        [IniConventionalAttributes]
        public int LocatStatus
        {
            get { return _locatStatus; }
            set { _locatStatus = value; }
        }
        private int _chlStatus;
        /// <summary>
        /// 通道状态
        /// </summary>
        [IniConventionalAttributes]
        public int ChlStatus
        {
            get { return _chlStatus; }
            set { _chlStatus = value; }
        }
        /// <summary>
        /// StatusCode is compared as an int, so the hex codes in the summary equal 128, 129, 130
        /// and 5 in decimal.
        /// </summary>
        private int _statusCode;
        /// <summary>
        /// 超时    =0x80
        /// 通讯异常=0x81
        /// 操作更换操作对象：该托盘已在接口层进入等待队列中=0x82
        /// 无取料或放料任务=0x5
        /// </summary>
        [IniConventionalAttributes]
        public int StatusCode
        {
            get { return _statusCode; }
            set { _statusCode = value; }
        }
        /// <summary>
        /// StrMsg is null until a reply fills it.
        /// </summary>
        private string _strMsg;
        /// <summary>
        /// 原函数中不存在，添加以接住返回值；存储任务处理时返回的错误文字信息
        /// </summary>
        [IniConventionalAttributes]
        public string StrMsg
        {
            get { return _strMsg; }
            set { _strMsg = value; }
        }
        /// <summary>
        /// Reserved and ReservedMsg hold extra return values and start as 0 and null.
        /// </summary>
        private int _reserved;
        /// <summary>
        /// 预留,添加以接住返回值
        /// </summary>
        [IniConventionalAttributes]
        public int Reserved
        {
            get { return _reserved; }
            set { _reserved = value; }
        }
        private string _reservedMsg;
        /// <summary>
        /// 预留,添加以接住返回值
        /// </summary>
        [IniConventionalAttributes]
        public string ReservedMsg
        {
            get { return _reservedMsg; }
            set { _reservedMsg = value; }
        }
        /// <summary>
        /// TrayType is an int. Its values are not defined in this class.
        /// </summary>
        private int _trayType;
        /// <summary>
        /// 托盘类型
        /// </summary>
        [IniConventionalAttributes]
        public int TrayType
        {
            get { return _trayType; }
            set { _trayType = value; }
        }
        /// <summary>
        /// TrayCode is null until set, so readers must handle a missing code.
        /// </summary>
        private string _trayCode;
        /// <summary>
        /// 托盘编号,只有在取完盘，放满PACK时第四个Task中包含满PACKTray的条码
        /// </summary>
        [IniConventionalAttributes]
        public string TrayCode
        {
            get { return _trayCode; }
            set { _trayCode = value; }
        }
    }

    /// <summary>
    /// Status is a code-and-message pair used by DummyCellListForSealChannel, LocationPutTrayInfo
    /// and LocationInfo to report a result.
    /// </summary>
    [Serializable]
    public class Status
    {
        /// <summary>
        /// Code starts at 0. This class gives no meaning to any particular value.
        /// </summary>
        private int _code;

        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }
        private string _message;

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
    }

    /// <summary>
    /// DummyCell pairs a barcode with a slot position.
    /// </summary>
    [Serializable]
    public class DummyCell
    {
        private string _strBarcode;

        public string StrBarcode
        {
            get { return _strBarcode; }
            set { _strBarcode = value; }
        }

        /// <summary>
        /// Ponsition is a plain int with no bound, so out-of-range positions are stored as given.
        /// </summary>
        private int _ponsition;

        public int Ponsition
        {
            get { return _ponsition; }
            set { _ponsition = value; }
        }
    }

    /// <summary>
    /// DummyCellListForSealChannel returns a list of dummy cells together with the status of the
    /// query.
    /// </summary>
    [Serializable]
    public class DummyCellListForSealChannel
    {
        /// <summary>
        /// The list exists from construction, so enumerating a new instance yields no items rather
        /// than throwing.
        /// </summary>
        private List<DummyCell> _listDummyCellInfo = new List<DummyCell>();
        public List<DummyCell> ListDummyCellInfo
        {
            get { return _listDummyCellInfo; }
            set { _listDummyCellInfo = value; }
        }

        /// <summary>
        /// Unlike LocationPutTrayInfo, this Status is not created up front. ReturnStatus is null
        /// until assigned, so reading ReturnStatus.Code on a new instance throws
        /// NullReferenceException.
        /// </summary>
        private Status _returnStatus;

        public Status ReturnStatus
        {
            get { return _returnStatus; }
            set { _returnStatus = value; }
        }
    }

    /// <summary>
    /// TrayInfo describes a tray in a storage slot along with the MES operation fields used for it.
    /// </summary>
    [Serializable]
    public class TrayInfo
    {
        private int _row;
        /// <summary>
        /// 行号
        /// </summary>
        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }
        private int _col;
        /// <summary>
        /// 列号
        /// </summary>
        public int Col
        {
            get { return _col; }
            set { _col = value; }
        }
        private int _layerNo;
        /// <summary>
        /// 层号
        /// </summary>
        public int LayerNo
        {
            get { return _layerNo; }
            set { _layerNo = value; }
        }
        private string _trayCode;
        /// <summary>
        /// 物料编码
        /// </summary>
        public string TrayCode
        {
            get { return _trayCode; }
            set { _trayCode = value; }
        }
        /// <summary>
        /// MoveCount starts at 0. Incrementing it past int.MaxValue wraps to a negative number in
        /// an unchecked context.
        /// </summary>
        private int _moveCount;
        /// <summary>
        /// 移出该库位的次数
        /// </summary>
        public int MoveCount
        {
            get { return _moveCount; }
            set { _moveCount = value; }
        }
        /// <summary>
        /// Opration, ResourceID, Site and OprationVersion are strings left null until set. The same
        /// kind of data appears in MesRequestInfo as Operation, Resource and OperatRevision.
        /// </summary>
        private string _opration;
        /// <summary>
        /// MES登录和操作
        /// </summary>
        public string Opration
        {
            get { return _opration; }
            set { _opration = value; }
        }
        private string _resourceID;
        /// <summary>
        /// MES登录和操作
        /// </summary>
        public string ResourceID
        {
            get { return _resourceID; }
            set { _resourceID = value; }
        }
        private string _site;

        public string Site
        {
            get { return _site; }
            set { _site = value; }
        }
        private string _oprationVersion;
        /// <summary>
        /// 操作版本
        /// </summary>
        public string OprationVersion
        {
            get { return _oprationVersion; }
            set { _oprationVersion = value; }
        }
        private string _mode;
        /// <summary>
        /// 电池模式
        /// </summary>
        public string Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>
        /// OprationType is free text, with no allowed values defined here.
        /// </summary>
        private string _oprationType;
        /// <summary>
        /// MES上传类型
        /// </summary>
        public string OprationType
        {
            get { return _oprationType; }
            set { _oprationType = value; }
        }
    }

    /// <summary>
    /// LocationPutTrayInfo pairs the tray being placed with the status of the placement.
    /// </summary>
    [Serializable]
    public class LocationPutTrayInfo
    {
        /// <summary>
        /// Both nested objects are created in field initializers, so PutTrayInfo.Row and
        /// ResultStatus.Code can be read on a new instance without a null check.
        /// </summary>
        private TrayInfo _trayInfo = new TrayInfo();

        public TrayInfo PutTrayInfo
        {
            get { return _trayInfo; }
            set { _trayInfo = value; }
        }
        /// <summary>
        /// The property is named ResultStatus while the field is _status. Code reading members by
        /// name must use ResultStatus.
        /// </summary>
        private Status _status = new Status();

        public Status ResultStatus 
        {
            get { return _status; }
            set { _status = value; }
        }
    }

    /// <summary>
    /// LocationInfo returns a list of slot records plus the status of the operation that produced
    /// them.
    /// </summary>
    [Serializable]
    public class LocationInfo
    {
        /// <summary>
        /// The list starts empty, not null. Its setter can replace it with any list, including
        /// null.
        /// </summary>
        private List<EachLocationInfo> _listEachLocationInfo = new List<EachLocationInfo>();
        /// <summary>
        /// 库位的具体信息
        /// </summary>
        public  List<EachLocationInfo> ListEachLocationInfo 
        {
            get { return _listEachLocationInfo; }
            set { _listEachLocationInfo = value; }
        }
        /// <summary>
        /// ReturnStatus is null until assigned, as in DummyCellListForSealChannel.
        /// </summary>
        private Status _returnStatus;
        /// <summary>
        /// 操作执行后的返回状态
        /// </summary>
        public Status ReturnStatus
        {
            get { return _returnStatus; }
            set { _returnStatus = value; }
        }
    }

    /// <summary>
    /// EachLocationInfo is one storage slot, identified by zone, row, column and layer, with its
    /// flag and state.
    /// </summary>
    [Serializable]
    public class EachLocationInfo
    {
        private string _zone;
        public string Zone
        {
            get { return _zone; }
            set { _zone = value; }
        }
        private int _row;
        /// <summary>
        /// 行号
        /// </summary>
        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }
        private int _col;
        /// <summary>
        /// 列号
        /// </summary>
        public int Col
        {
            get { return _col; }
            set { _col = value; }
        }
        private int _layerNo;
        /// <summary>
        /// 层号
        /// </summary>
        public int LayerNo
        {
            get { return _layerNo; }
            set { _layerNo = value; }
        }
        
        /// <summary>
        /// 货位标识  = 0表示正常， = 1表示锁定,   = 2表示禁用表示未配置
        /// </summary>
        private int _locationFlag;

        /// <summary>
        /// LocationFlag is a plain int. Values outside the documented codes are stored unchanged.
        /// </summary>
        public int LocationFlag
        {
            get { return _locationFlag; }
            set { _locationFlag = value; }
        }

        /// <summary> 
        /// 情报状态；0 空    1 有盘未做任务    2 有盘已做任务    3 料不能判断
        /// </summary>
        private int _locationState;

        /// <summary>
        /// LocationState is likewise an int with no check against the listed states.
        /// </summary>
        public int LocationState
        {
            get { return _locationState; }
            set { _locationState = value; }
        }
    }

    /// <summary>
    /// 用于存储传传递给MES接口的信息
    /// </summary>
    [Serializable]
    public class MesCellTestResult
    {
        /// <summary>
        /// Both strings start empty, so a result object built but never filled reads as empty text
        /// rather than null.
        /// </summary>
        private string _strBarcodeNo = "";
        /// <summary>
        /// 电芯条码
        /// </summary>
        public string StrBarcodeNo
        {
            get { return _strBarcodeNo; }
            set { _strBarcodeNo = value; }
        }
        private string _strResult = "";
        /// <summary>
        /// 电芯测试结果
        /// </summary>
        public string StrResult
        {
            get { return _strResult; }
            set { _strResult = value; }
        }
    }

    /// <summary>
    /// 用于存储Mes start step操作所返回的步骤信息
    /// </summary>
    [Serializable]
    public class MesStartResponse
    {
        /// <summary>
        /// MesStartResponse defaults all four fields to empty strings, so a response that was never
        /// filled reads as empty rather than null.
        /// </summary>
        private string _sfcRef = "";

        public string SfcRef
        {
            get { return _sfcRef; }
            set { _sfcRef = value; }
        }
        private string _itemRef = "";

        public string ItemRef
        {
            get { return _itemRef; }
            set { _itemRef = value; }
        }
        private string _routerRef = "";

        public string RouterRef
        {
            get { return _routerRef; }
            set { _routerRef = value; }
        }
        private string _stepId = "";

        public string StepId
        {
            get { return _stepId; }
            set { _stepId = value; }
        }
    }

    /// <summary>
    /// DcrResponseResult holds the per-barcode result of a DCR submission. ResultCode starts at 0
    /// and ErrorMessage starts empty.
    /// </summary>
    [Serializable]
    public class DcrResponseResult
    {
        private string _strBarcode = "";
        public string StrBarcode
        {
            get { return _strBarcode; }
            set { _strBarcode = value; }
        }
        private int _resultCode;
        public int ResultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private string _errorMessage = "";
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }
    }
    /// <summary>
    /// DcrCalcResult holds one DCR calculation for a barcode on a fixture channel. The inputs
    /// StrV1, StrV2 and StrC and the output CalcResult are kept as strings, and the formula that
    /// relates them is not in this class.
    /// </summary>
    [Serializable]
    public class DcrCalcResult
    {
        private string _strBarcode = "";

        public string StrBarcode
        {
            get { return _strBarcode; }
            set { _strBarcode = value; }
        }
        /// <summary>
        /// FixId is an int here but a string in MesRequestInfo, so copying between them needs an
        /// explicit conversion.
        /// </summary>
        private int _fixId;

        public int FixId
        {
            get { return _fixId; }
            set { _fixId = value; }
        }
        private int _chlNo;

        public int ChlNo
        {
            get { return _chlNo; }
            set { _chlNo = value; }
        }
        /// <summary>
        /// StrV1, StrV2 and StrC are text and start as null. Any arithmetic on them needs parsing
        /// first, and null input will make a parse fail.
        /// </summary>
        private string _strV1;

        public string StrV1
        {
            get { return _strV1; }
            set { _strV1 = value; }
        }
        private string _strV2;

        public string StrV2
        {
            get { return _strV2; }
            set { _strV2 = value; }
        }
        private string _strC;

        public string StrC
        {
            get { return _strC; }
            set { _strC = value; }
        }
        private string _calcResult;

        public string CalcResult
        {
            get { return _calcResult; }
            set { _calcResult = value; }
        }
        /// <summary>
        /// DcrTime, DcrTemp, DcrTempCom and DcrDischargeCap are strings, so units and formatting
        /// are set by the producer.
        /// </summary>
        private string _dcrTime;

        public string DcrTime
        {
            get { return _dcrTime; }
            set { _dcrTime = value; }
        }

        private string _dcrTemp;

        public string DcrTemp
        {
            get { return _dcrTemp; }
            set { _dcrTemp = value; }
        }

        private string _dcrTempCom;

        public string DcrTempCom
        {
            get { return _dcrTempCom; }
            set { _dcrTempCom = value; }
        }

        private string _dcrDischargeCap;

        public string DcrDischargeCap
        {
            get { return _dcrDischargeCap; }
            set { _dcrDischargeCap = value; }
        }
    }

    /// <summary>
    /// FitParamData holds the coefficients and switches for capacity and DCIR curve fitting.
    /// Defaults come from the constructor, not from field initializers.
    /// </summary>
    [Serializable]
    public class FitParamData
    {
        /// <summary>
        /// 产拟合参数
        /// </summary>
        public FitParamData()
        {
            // Each new instance gets these values. Binary deserialization skips constructors, so a
            // deserialized object holds only what was stored. IsFitDcirCap is not assigned here
            // and keeps the default false.
            FitCapacityA = 25;
            FitCapacityB = 1.0746;
            FitCapacityC = 25;
            FitCapacityD = 1.0746;
            FitDcirX = 4;
            FitDcirY = 0.0251;
            FitDcirM = 4.16851;
            FitDcirN = 1;
            FitDcirP = 1.925417045332;
            FitDcirQ = 1;
            FitDcirZ = 12.9842;
            // Both fitting switches start off, so the coefficients above are present but not
            // enabled.
            IsFitCapacity = false;
            IsFitDCIR = false;
            // TimeRangeIndex and ValueTypeIndex start at 0 and are not range-checked.
            TimeRangeIndex = 0;
            ValueTypeIndex = 0;
            // NCRFlag is a double, so the int literal 0 converts implicitly to 0.0.
            NCRFlag = 0;
        }


        /// <summary>
        /// Each coefficient is a double backed by its own field, with no validation in the setter.
        /// </summary>
        private double _FitCapacityA;

        [IniConventionalAttributes]
        public double FitCapacityA
        {
            get { return _FitCapacityA; }
            set { _FitCapacityA = value; }
        }
         private double _FitCapacityB;
        [IniConventionalAttributes]
         public double FitCapacityB
        {
            get { return _FitCapacityB; }
            set { _FitCapacityB = value; }
        }
        private double _FitCapacityC;
        [IniConventionalAttributes]
        public double FitCapacityC
        {
            get { return _FitCapacityC; }
            set { _FitCapacityC = value; }
        }
        private double _FitCapacityD;
        [IniConventionalAttributes]
        public double FitCapacityD
        {
            get { return _FitCapacityD; }
            set { _FitCapacityD = value; }
        }
        private double _FitDcirX;
        [IniConventionalAttributes]
        public double FitDcirX
        {
            get { return _FitDcirX; }
            set { _FitDcirX = value; }
        }
        private double _FitDcirY;
        [IniConventionalAttributes]
        public double FitDcirY
        {
            get { return _FitDcirY; }
            set { _FitDcirY = value; }
        }
        private double _FitDcirM;
        [IniConventionalAttributes]
        public double FitDcirM
        {
            get { return _FitDcirM; }
            set { _FitDcirM = value; }
        }
        private double _FitDcirN;
        [IniConventionalAttributes]
        public double FitDcirN
        {
            get { return _FitDcirN; }
            set { _FitDcirN = value; }
        }
        private double _FitDcirP;
        [IniConventionalAttributes]
        public double FitDcirP
        {
            get { return _FitDcirP; }
            set { _FitDcirP = value; }
        }
        private double _FitDcirQ;
        [IniConventionalAttributes]
        public double FitDcirQ
        {
            get { return _FitDcirQ; }
            set { _FitDcirQ = value; }
        }
        private double _FitDcirZ;
        [IniConventionalAttributes]
        public double FitDcirZ
        {
            get { return _FitDcirZ; }
            set { _FitDcirZ = value; }
        }
        private bool _IsFitCapacity;
        [IniConventionalAttributes]
        public bool IsFitCapacity
        {
            get { return _IsFitCapacity; }
            set { _IsFitCapacity = value; }
        }
        private bool _IsFitDCIR;
        [IniConventionalAttributes]
        public bool IsFitDCIR
        {
            get { return _IsFitDCIR; }
            set { _IsFitDCIR = value; }
        }

        /// <summary>
        /// This third switch is independent of IsFitCapacity and IsFitDCIR. Nothing here stops all
        /// three from being set at once.
        /// </summary>
        private bool _IsFitDcirCap;
        [IniConventionalAttributes]
        public bool IsFitDcirCap
        {
            get { return _IsFitDcirCap; }
            set { _IsFitDcirCap = value; }
        }

        /// <summary>
        /// Index values are stored as given. Mapping them to an actual range or value type happens
        /// elsewhere.
        /// </summary>
        private int _TimeRangeIndex;
        [IniConventionalAttributes]
        public int TimeRangeIndex
        {
            get { return _TimeRangeIndex; }
            set { _TimeRangeIndex = value; }
        }
        private int _ValueTypeIndex;
        [IniConventionalAttributes]
        public int ValueTypeIndex
        {
            get { return _ValueTypeIndex; }
            set { _ValueTypeIndex = value; }
        }
        /// <summary>
        /// NCRFlag holds any double despite its name, so a value of 1 reads back as 1.0.
        /// </summary>
        private double _NCRFlag;
        [IniConventionalAttributes]
        public double NCRFlag
        {
            get { return _NCRFlag; }
            set { _NCRFlag = value; }
        }
    }

    /// <summary>
    /// GUIDInfo keeps its data in static fields, so there is a single value for the whole
    /// application domain. Every GUIDInfo instance sees the same GUID, and serializing an instance
    /// does not include it because static fields are not serialized.
    /// </summary>
    [Serializable]
    public class GUIDInfo
    {
        /// <summary>
        /// The value starts as empty, and any code can overwrite it through the static setter.
        /// </summary>
        private static string _autoLineGUID=string.Empty;
        [IniConventionalAttributes]
        public static string AutoLineGUID
        {
            get { return _autoLineGUID; }
            set { _autoLineGUID = value; }
        }


        /// <summary>
        /// False by default. Like the GUID, the flag is shared process-wide.
        /// </summary>
        private static bool _bIsGUIDFromFile = false;

        [IniConventionalAttributes]
        public static bool IsGUIDFromFile
        {
            get { return _bIsGUIDFromFile; }
            set { _bIsGUIDFromFile = value; }
        }


    }

    /// <summary>
    /// 多服务器中心区域Mes参数
    /// </summary>
    [Serializable]
    public class RegionalMes
    {
        /// <summary>
        /// RegionalMes uses auto-properties with no initializers, so RegionSite and UrlPrefix read
        /// null until set.
        /// </summary>
        [IniConventionalAttributes]
        public string RegionSite { get; set; }
        [IniConventionalAttributes]
        public string UrlPrefix { get; set; }
        /// <summary>
        /// UrlDetailed is null on a new instance, so a dictionary must be assigned before entries
        /// are added. The default comparer for string keys is ordinal and case-sensitive, so
        /// lookups must match the key's exact case.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, string> UrlDetailed { get; set; }


    }
}
