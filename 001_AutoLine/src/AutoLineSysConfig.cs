/*
 * Holds one production line's configuration as a single serializable object: database, MES and
 * service connection settings, the fixture, PLC and power-supply layout, alarm limits, DCR
 * parameters and many feature switches, each with a default. A few members derive counts from that
 * layout and map fixture numbers to device IDs, with the arithmetic chosen by OneZwjSomeFix and
 * LastFixZwjCountInPlc. LoadConfig reads an .iconf INI file, or else a legacy binary .config, and
 * SaveConfig writes the INI back. LoadSpecial and SaveSpecial, passed as callbacks, store nested
 * objects, lists and dictionaries in sections of their own. CheckValid then repairs blank,
 * out-of-range or null values.
 */
using Common;
using Common.BTSJudgOKNG;
using static AutoLine.AutoLine;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace AutoLine
{
    #region 产线配置
    /// <summary>
    /// 产线配置
    /// </summary>
    [System.Serializable]
    public partial class AutoLineSysConfig
    {
        #region 数据库
        /// <summary>
        /// 数据库IP
        /// </summary>
        private string _DplIP = "127.0.0.1";

        /// <summary>
        /// 数据库IP
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DplIP
        {
            // The Dpl* group holds the first database's address, name, account, password and port.
            // All five are strings, the port included, and this class neither parses nor checks
            // them, so a malformed port is passed on unchanged to whatever opens the connection.
            get { return _DplIP; }
            set { _DplIP = value; }
        }

        /// <summary>
        /// 数据库Name
        /// </summary>
        private string _DplDbName = "MiniCell";

        /// <summary>
        /// 数据库Name
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DplDbName
        {
            get { return _DplDbName; }
            set { _DplDbName = value; }
        }

        /// <summary>
        /// 数据库Name
        /// </summary>
        private string _DplUserName = "root";

        /// <summary>
        /// 数据库Name
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DplUserName
        {
            get { return _DplUserName; }
            set { _DplUserName = value; }
        }


        /// <summary>
        /// 数据库Name
        /// </summary>
        private string _DplPwd = "root";

        /// <summary>
        /// 数据库Name
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DplPwd
        {
            get { return _DplPwd; }
            set { _DplPwd = value; }
        }


        /// <summary>
        /// 数据库Name
        /// </summary>
        private string _DplPort = "3306";

        /// <summary>
        /// 数据库Name
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DplPort
        {
            get { return _DplPort; }
            set { _DplPort = value; }
        }
        /// <summary>
        /// 是否使用mysql数据库
        /// </summary>
        private bool _hasMysql = false;
        /// <summary>
        /// HasMysql is a stored switch only. The Dpl* values above keep their contents whichever
        /// way it is set, because nothing in the accessors ties them to it.
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool HasMysql
        {
            get
            {
                return _hasMysql;
            }
            set
            {
                _hasMysql = value;
            }
        }
        /// <summary>
        /// 数据库IP
        /// </summary>
        private string _SQLDplIP = "127.0.0.1";

        /// <summary>
        /// 数据库IP
        /// </summary>
        [Common.IniConventionalAttributes]
        public string SQLDplIP
        {
            // The SQL* group repeats the connection values for a second database. Unlike DplPort,
            // its port (nSQLDplPort) is an int, so loading a non-numeric port fails at conversion,
            // not later at connect time.
            get { return _SQLDplIP; }
            set { _SQLDplIP = value; }
        }

        /// <summary>
        /// 数据库Name
        /// </summary>
        private string _SQLDplDbName = "MiniCell";

        /// <summary>
        /// 数据库Name
        /// </summary>
        [Common.IniConventionalAttributes]
        public string SQLDplDbName
        {
            get { return _SQLDplDbName; }
            set { _SQLDplDbName = value; }
        }

        /// <summary>
        /// 数据库Name
        /// </summary>
        private string _SQLDplUserName = "root";

        /// <summary>
        /// 数据库Name
        /// </summary>
        [Common.IniConventionalAttributes]
        public string SQLDplUserName
        {
            get { return _SQLDplUserName; }
            set { _SQLDplUserName = value; }
        }

        /// <summary>
        /// 数据库Name
        /// </summary>
        private string _SQLDplPwd = "root";

        /// <summary>
        /// 数据库Name
        /// </summary>
        [Common.IniConventionalAttributes]
        public string SQLDplPwd
        {
            get { return _SQLDplPwd; }
            set { _SQLDplPwd = value; }
        }

        /// <summary>
        /// Sql数据库Name
        /// </summary>
        private int _nSQLDplPort = 1433;
        /// <summary>
        /// Sql数据库Name
        /// </summary>
        [Common.IniConventionalAttributes]
        public int nSQLDplPort
        {
            // The summary calls this a name, but the property is the integer port for the SQL*
            // connection and starts at 1433.
            get { return _nSQLDplPort; }
            set { _nSQLDplPort = value; }
        }

        /// <summary>
        /// 是否使用mysql数据库
        /// </summary>
        private bool _SQLhasMysql = false;
        /// <summary>
        /// SQLHasMysql is the SQL* group's counterpart of HasMysql and, like it, is stored exactly
        /// as given with no effect on the connection values.
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool SQLHasMysql
        {
            get
            {
                return _SQLhasMysql;
            }
            set
            {
                _SQLhasMysql = value;
            }
        }
        /// <summary>
        /// 产线编码
        /// </summary>
        [Common.IniConventionalAttributes]
        public string strProductionLineCode { get; set; }

        /// <summary>
        /// 是否使用保护条码平台接口
        /// </summary>
        [IniConventionalAttributes]
        public bool IsProtectionCodePostWebRENRIRA { get; set; } = false;

        /// <summary>
        /// 保护条码平台接口Url
        /// </summary>
        [IniConventionalAttributes]
        public string RenriraWebUrl { get; set; }
        /// <summary>
        /// bNoWriteResult defaults to false and has no logic here. It is an auto-property, so it
        /// has no backing field to reach around the accessor.
        /// </summary>
        [IniConventionalAttributes]
        public bool bNoWriteResult { get; set; } = false;
        /// <summary>
        /// FromData and CapData hold short name strings with non-empty defaults. CheckValid does
        /// not restore them, so a value loaded as blank stays blank.
        /// </summary>
        private string _fromData = "datafrom";
        [Common.IniConventionalAttributes]
        public string FromData
        {
            get { return _fromData; }
            set { _fromData = value; }
        }
        private string _capData = "dataCap";
        [Common.IniConventionalAttributes]
        public string CapData
        {
            get { return _capData; }
            set { _capData = value; }
        }
        /// <summary>
        /// deviceCode starts empty. Unlike DevType, CheckValid gives it no fallback, so an empty
        /// value survives loading.
        /// </summary>
        private string _deviceCode = "";
        [Common.IniConventionalAttributes]
        public string deviceCode
        {
            get
            {
                return _deviceCode;
            }

            set
            {
                _deviceCode = value;
            }
        }
        /// <summary>
        /// userCode starts empty and gets no fallback from CheckValid, the same as deviceCode.
        /// </summary>
        private string _userCode = "";
        [Common.IniConventionalAttributes]
        public string userCode
        {
            get
            {
                return _userCode;
            }

            set
            {
                _userCode = value;
            }
        }

        /// <summary>
        /// This password is held as plain text in the object and saved the same way as every other
        /// conventional setting, with no transformation in this class.
        /// </summary>
        private string _password = "";
        [Common.IniConventionalAttributes]
        public string password
        {
            get
            {
                return _password;
            }

            set
            {
                _password = value;
            }
        }

        #endregion

        #region 电源信息
        /// <summary>
        /// 电源类型
        /// </summary>
        private string _DevType = "BTS82";

        /// <summary>
        /// 电源类型
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DevType
        {
            // The default power-supply type is "BTS82". CheckValid writes that default back
            // whenever the loaded value is null, empty or whitespace, so after a check the type is
            // never blank.
            get
            {
                return _DevType;
            }
            set
            {
                _DevType = value;
            }
        }
        #endregion

        #region 夹具信息

        /// <summary>
        /// OneZwjSomeFix selects which of two layouts the PLC arithmetic uses. When it is true, the
        /// device count per PLC is stored and fixtures per PLC are derived. When it is false,
        /// fixtures per PLC are stored and devices are derived. Flipping it also flips which of
        /// FixCountEachPlc and DevCountEachPlc may be assigned without an exception.
        /// </summary>
        private bool _oneZwjSomeFix = false;

        [Common.IniConventionalAttributes]
        public bool OneZwjSomeFix
        {
            get
            {
                return _oneZwjSomeFix;
            }
            set
            {
                _oneZwjSomeFix = value;
            }
        }

        /// <summary>
        /// The two flags bVoltMore and bVoltLess are stored independently of the VoltMore and
        /// VoltLess strings that follow. The strings default to empty and nothing here parses them
        /// as numbers.
        /// </summary>
        private bool _bVoltMore = false;
        [Common.IniConventionalAttributes]
        public bool bVoltMore
        {
            get
            {
                return _bVoltMore;
            }
            set
            {
                _bVoltMore = value;
            }
        }
        private bool _bVoltLess = false;
        [Common.IniConventionalAttributes]
        public bool bVoltLess
        {
            get
            {
                return _bVoltLess;
            }
            set
            {
                _bVoltLess = value;
            }
        }
        /// <summary>
        /// VoltMore is kept as text. Any numeric meaning, and what to do with an empty or invalid
        /// value, is left to the code that reads it.
        /// </summary>
        private string _VoltMore = string.Empty;
        [Common.IniConventionalAttributes]
        public string VoltMore
        {
            get
            {
                return _VoltMore;
            }
            set
            {
                _VoltMore = value;
            }
        }
        private string _VoltLess = string.Empty;
        [Common.IniConventionalAttributes]
        public string VoltLess
        {
            get
            {
                return _VoltLess;
            }
            set
            {
                _VoltLess = value;
            }
        }




        /// <summary>
        /// IsSetColor defaults to true. It is one of the few switches in this class that is on from
        /// the start.
        /// </summary>
        private bool _IsSetColor = true;
        [Common.IniConventionalAttributes]
        public bool IsSetColor
        {
            get
            {
                return _IsSetColor;
            }

            set
            {
                _IsSetColor = value;
            }
        }

        /// <summary>
        /// 一台设备上面的夹具数量
        /// </summary>
        private int _devCountEachFixture = 3;

        /// <summary>
        ///  夹具数量
        /// </summary>
        [Common.IniConventionalAttributes]
        public int DevCountEachFixture
        {
            // DevCountEachFixture is the number of devices per fixture, default 3. CheckValid
            // resets zero or negative values to 3. That matters because GetFixID divides by it,
            // while DevCountEachPlc, TotalDevCount and GetDevID multiply by it.
            get
            {
                return _devCountEachFixture;
            }
            set
            {
                _devCountEachFixture = value;
            }
        }
        /// <summary>
        /// 一个夹具对应的设备数量
        /// </summary>
        private int _fixCountEachDev = 1;
        /// <summary>
        /// FixCountEachDev is the number of fixtures per device in the OneZwjSomeFix layout,
        /// default 1. CheckValid leaves it as loaded. A zero value makes the modulo in GetChlConfig
        /// throw DivideByZeroException in that layout, and makes every fixture total come out 0.
        /// </summary>
        [Common.IniConventionalAttributes]
        public int FixCountEachDev
        {
            get
            {
                return _fixCountEachDev;
            }
            set
            {
                _fixCountEachDev = value;
            }
        }
        /// <summary>
        /// 每台设备的最后一个夹具通道数
        /// </summary>
        private int _lastZwjFixCount = 0;
        /// <summary>
        /// LastZwjFixCount is the fixture count of the last device in the OneZwjSomeFix layout. A
        /// value of 0 means the last device is full size. RealTotalFixCount switches formula on it.
        /// </summary>
        [Common.IniConventionalAttributes]
        public int LastZwjFixCount
        {
            get
            {
                return _lastZwjFixCount;
            }
            set
            {
                _lastZwjFixCount = value;
            }
        }

        /// <summary>
        /// PLC涉及的最后一个夹具通道数
        /// </summary>
        private int _lastZwjFixCountInPlc = 0;
        /// <summary>
        /// LastZwjFixCountInPlc is stored as given, default 0. None of the layout formulas in this
        /// class read it, so changing it does not alter the derived counts.
        /// </summary>
        [Common.IniConventionalAttributes]
        public int LastZwjFixCountInPlc
        {
            get
            {
                return _lastZwjFixCountInPlc;
            }
            set
            {
                _lastZwjFixCountInPlc = value;
            }
        }

        /// <summary>
        /// 最后一个PLC夹具通道数
        /// </summary>
        private int _lastFixZwjCountInPlc = 0;
        /// <summary>
        /// LastFixZwjCountInPlc is the number of devices on each PLC's last fixture when
        /// OneZwjSomeFix is false, and 0 means that fixture is full. A nonzero value changes
        /// DevCountEachPlc, TotalDevCount, GetDevID and GetFixID, and makes GetChlConfig add the
        /// GetLastChl channels. Example: 3 fixtures of 3 devices with this value at 2 gives 8
        /// devices per PLC.
        /// </summary>
        [Common.IniConventionalAttributes]
        public int LastFixZwjCountInPlc
        {
            get
            {
                return _lastFixZwjCountInPlc;
            }
            set
            {
                _lastFixZwjCountInPlc = value;
            }
        }

        /// <summary>
        /// 每个电源的通道个数
        /// </summary>
        [IniConventionalAttributes]
        public int DevCountEachLibrary { get; set; }

        /// <summary>
        /// 每个夹具的通道个数
        /// </summary>
        [Common.IniConventionalAttributes]
        public int FixCountEachLibrary { get; set; }

        #endregion
        #region 电芯配置
        /// <summary>
        /// CellTempCount defaults to 12 and is not range-checked anywhere here.
        /// </summary>
        private int _CellTempCount = 12;
        [Common.IniConventionalAttributes]
        public int CellTempCount
        {
            get
            {
                return _CellTempCount;
            }
            set
            {
                _CellTempCount = value;
            }
        }
        /// <summary>
        /// StartDevID is the first device ID, default 1. Only the OneZwjSomeFix totals use it: they
        /// add StartDevID − 1 devices. For example, PlcCount 2, one device per PLC and StartDevID 3
        /// gives 2 + 3 − 1 = 4 devices.
        /// </summary>
        private int _StartDevID = 1;
        [Common.IniConventionalAttributes]
        public int StartDevID
        {
            get
            {
                // The getter repairs its own field: zero or negative becomes 1 and is stored back.
                // A read therefore never returns less than 1, even before CheckValid runs, which
                // applies the same rule.
                if (_StartDevID <= 0)
                {
                    _StartDevID = 1;
                }

                return _StartDevID;
            }
            set
            {
                _StartDevID = value;
            }
        }
        #endregion


        #region 安灯信号
        //停机
        private bool _autoLock = false;

        /// <summary>
        /// AutoLock defaults to false. The stop-related thresholds that follow are plain stored
        /// numbers, so whatever compares counts against them lives elsewhere.
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool AutoLock
        {
            get
            {
                return _autoLock;
            }

            set
            {
                _autoLock = value;
            }
        }
        /// <summary>
        /// 不良品占比停机
        /// </summary>
        private int _ngCount = 0;
        /// <summary>
        /// NgCount defaults to 0. No range check applies, so a negative or zero threshold is handed
        /// to callers unchanged.
        /// </summary>
        [Common.IniConventionalAttributes]
        public int NgCount
        {
            get
            {
                return _ngCount;
            }

            set
            {
                _ngCount = value;
            }
        }
        /// <summary>
        /// 正品数量停机
        /// </summary>
        private int _normalProductNumbel = 0;
        /// <summary>
        /// NormalProductNumbel and NormalProductNumbel2 are independent counters with no link
        /// between them in this class. Both start at 0.
        /// </summary>
        [Common.IniConventionalAttributes]
        public int NormalProductNumbel
        {
            get
            {
                return _normalProductNumbel;
            }

            set
            {
                _normalProductNumbel = value;
            }
        }
        /// <summary>
        /// The second good-product threshold has its own field and is not derived from
        /// NormalProductNumbel.
        /// </summary>
        private int _normalProductNumbel2 = 0;
        [Common.IniConventionalAttributes]
        public int NormalProductNumbel2
        {
            get
            {
                return _normalProductNumbel2;
            }

            set
            {
                _normalProductNumbel2 = value;
            }
        }
        /// <summary>
        /// 安灯报警
        /// </summary>
        private bool _autoAlarm = true;
        /// <summary>
        /// The alarm switch AutoAlarm defaults to true, while its count threshold NgCountAlarm
        /// defaults to 0. A fresh configuration therefore has the alarm on with a zero limit.
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool AutoAlarm
        {
            get
            {
                return _autoAlarm;
            }

            set
            {
                _autoAlarm = value;
            }
        }
        /// <summary>
        /// 不良品占比报警
        /// </summary>
        private int _ngCountAlarm = 0;
        /// <summary>
        /// NgCountAlarm is stored as given. CheckValid does not touch it.
        /// </summary>
        [Common.IniConventionalAttributes]
        public int NgCountAlarm
        {
            get
            {
                return _ngCountAlarm;
            }

            set
            {
                _ngCountAlarm = value;
            }
        }

        /// <summary>
        /// 不良品占比报警
        /// </summary>
        private bool _totalAutoAlarm = true;
        /// <summary>
        /// TotalAutoAlarm also defaults to true, paired with TotalNgCountAlarm at 0.
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool TotalAutoAlarm
        {
            get
            {
                return _totalAutoAlarm;
            }

            set
            {
                _totalAutoAlarm = value;
            }
        }

        /// <summary>
        /// 总ng数量报警
        /// </summary>
        private int _totalNgCountAlarm = 0;
        /// <summary>
        /// TotalNgCountAlarm is a plain integer with no lower bound enforced here.
        /// </summary>
        [Common.IniConventionalAttributes]
        public int TotalNgCountAlarm
        {
            get
            {
                return _totalNgCountAlarm;
            }

            set
            {
                _totalNgCountAlarm = value;
            }
        }

        /// <summary>
        /// 	连续单个通道（异常积累达到设定数量报警）
        /// </summary>
        private int _singleChlAddNgAlarm = 0;
        /// <summary>
        /// SingleChlAddNgAlarm is the per-channel accumulation limit, default 0. Its switch
        /// IsSingleChlAddNgAlarm below defaults to true.
        /// </summary>
        [Common.IniConventionalAttributes]
        public int SingleChlAddNgAlarm
        {
            get
            {
                return _singleChlAddNgAlarm;
            }

            set
            {
                _singleChlAddNgAlarm = value;
            }
        }
        /// <summary>
        /// 	开启连续单个通道（异常积累达到设定数量报警）
        /// </summary>
        private bool _isSingleChlAddNgAlarm = true;
        /// <summary>
        /// IsSingleChlAddNgAlarm starts true, like the other alarm switches in this group.
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsSingleChlAddNgAlarm
        {
            get
            {
                return _isSingleChlAddNgAlarm;
            }

            set
            {
                _isSingleChlAddNgAlarm = value;
            }
        }

        /// <summary>
        /// 反接就锁定
        /// </summary>
        private bool _negativeCCLock = false;

        /// <summary>
        /// 反接就锁定
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool NegativeCCLock
        {
            // NegativeCCLock defaults to false and is stored without side effects.
            get
            {
                return _negativeCCLock;
            }

            set
            {
                _negativeCCLock = value;
            }
        }

        /// <summary>
        /// 电压为0锁定通道
        /// </summary>
        private bool _bVoltValueDCLock = false;

        /// <summary>
        /// 电压为0锁定通道
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsDCVoltValueLockChl
        {
            // The public name IsDCVoltValueLockChl differs from its backing field
            // _bVoltValueDCLock. Searches for one name will not find the other.
            get { return _bVoltValueDCLock; }
            set { _bVoltValueDCLock = value; }
        }

        /// <summary>
        /// NG设置为计算总数（不数工步）
        /// </summary>
        private bool _bStepCountNG = false;

        /// <summary>
        /// NG设置为计算总数（不数工步）
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsStepCountNG
        {
            // IsStepCountNG wraps _bStepCountNG. The accessors only store the value, so its effect
            // on NG counting is applied by the code that reads it.
            get { return _bStepCountNG; }
            set { _bStepCountNG = value; }
        }
        #endregion

        #region PLC配置
        /// <summary>
        /// _fixCountEachPlc is the stored value only while OneZwjSomeFix is false. Its default is
        /// 3, and CheckValid replaces zero or negative values with 2.
        /// </summary>
        private int _fixCountEachPlc = 3;

        /// <summary>
        /// _devCountEachPlc is the stored value only while OneZwjSomeFix is true. Its default is 1,
        /// and CheckValid does not check it.
        /// </summary>
        private int _devCountEachPlc = 1;

        /// <summary>
        /// 老化屏Plc夹具个数
        /// </summary>
        [Common.IniSpecialAttributes]
        public int FixCountEachPlc
        {
            // There is no recursion between the two getters. With OneZwjSomeFix false, the stored
            // count is returned. With it true, the count is DevCountEachPlc × FixCountEachDev, and
            // DevCountEachPlc in that mode reads only its own field. For example, 2 devices per
            // PLC and 4 fixtures per device give 8.
            get
            {
                if (!OneZwjSomeFix)
                {
                    return _fixCountEachPlc;
                }
                else
                {
                    return DevCountEachPlc * FixCountEachDev;
                }
            }
            // Assignment is allowed only in the layout where the value is stored. In the derived
            // layout the setter throws, so any loader must test OneZwjSomeFix first, as
            // LoadSpecial does.
            set
            {
                if (OneZwjSomeFix)
                {
                    throw new Exception("夹具与设备对应关系错误");
                }
                else
                {
                    _fixCountEachPlc = value;
                }
            }
        }

        /// <summary>
        /// 老化屏Plc设备个数
        /// </summary>
        [Common.IniSpecialAttributes]
        public int DevCountEachPlc
        {
            // DevCountEachPlc mirrors FixCountEachPlc: it is stored when OneZwjSomeFix is true and
            // derived otherwise. The derived value equals (FixCountEachPlc − 1) ×
            // DevCountEachFixture + LastFixZwjCountInPlc, which is the same per-PLC count GetFixID
            // calls DevNumEachPlc.
            get
            {
                // Example with 3 fixtures of 3 devices: LastFixZwjCountInPlc 0 gives 3 × 3 = 9,
                // and a value of 2 gives 9 + (2 − 3) = 8, one device fewer on the last fixture.
                if (OneZwjSomeFix)
                {
                    return _devCountEachPlc;
                }
                else
                {
                    //FixCountEachPlc - 1：每个PLC少一个夹具。
                    //肯定有FixCountEachPlc - 1个第一个夹具，所以，都乘DevCountEachFixture
                    //最后一个夹具就要看是有一个夹具，还是就最后几个夹具
                    if (LastFixZwjCountInPlc == 0)
                    {
                        //设备个数是均匀分布夹具
                        return FixCountEachPlc * DevCountEachFixture;
                    }
                    else
                    {
                        //设备不是均匀分布夹具
                        return FixCountEachPlc * DevCountEachFixture + (LastFixZwjCountInPlc - DevCountEachFixture);
                    }
                }
            }
            // This setter is the opposite of the FixCountEachPlc setter: it throws unless
            // OneZwjSomeFix is true, so exactly one of the pair is writable at any time.
            set
            {
                if (!OneZwjSomeFix)
                {
                    throw new Exception("夹具与设备对应关系错误");
                }
                else
                {
                    _devCountEachPlc = value;
                }
            }
        }
        /// <summary>
        /// PLC数量
        /// </summary>
        private int _plcCount = 1;
        /// <summary>
        /// PlcCount defaults to 1 and multiplies every total below. CheckValid does not check it,
        /// so 0 removes the PlcCount terms and leaves only the StartDevID offsets in the
        /// OneZwjSomeFix totals.
        /// </summary>
        [Common.IniConventionalAttributes]
        public int PlcCount
        {
            get
            {
                return _plcCount;
            }

            set
            {
                _plcCount = value;
            }
        }
        /// <summary>
        /// 设备总数
        /// </summary>
        [IniNotProcessedAttributes]
        public int TotalDevCount
        {
            // TotalDevCount is computed on every read and depends on the current flags, so
            // changing OneZwjSomeFix or LastFixZwjCountInPlc changes it immediately.
            get
            {
                // OneZwjSomeFix layout: PlcCount × DevCountEachPlc plus StartDevID − 1, e.g. 2 × 1
                // + 3 − 1 = 4. The other layout does not add StartDevID.
                if (OneZwjSomeFix)
                {
                    // StartDevID − 1 counts device IDs below the start as occupied, so the total
                    // is the highest device ID rather than the number of configured devices.
                    return PlcCount * DevCountEachPlc + StartDevID - 1;
                }
                else
                {
                    //最后一个PLC是否涉及夹具LastFixZwjCountInPlc是0，
                    //则是全部设备，如果不是，还要加上LastFixZwjCountInPlc-DevCountEachFixture
                    if (LastFixZwjCountInPlc == 0)
                    {
                        //这个是设备个数均匀分配夹具
                        //Plc总个数 乘 每个夹具总通道数 得到总设备数，
                        return PlcCount * FixCountEachPlc * DevCountEachFixture;
                    }
                    else
                    {
                        //这个是每个PLC最后一个夹具，
                        return PlcCount * (FixCountEachPlc * DevCountEachFixture + (LastFixZwjCountInPlc - DevCountEachFixture));
                    }
                }
            }
        }
        /// <summary>
        /// TotalFixCount takes the full per-device fixture count for every device and ignores
        /// LastZwjFixCount. RealTotalFixCount is the variant that respects a partial last device.
        /// </summary>
        [IniNotProcessedAttributes]
        public int TotalFixCount
        {
            get
            {
                // OneZwjSomeFix layout: PlcCount 2, 1 device per PLC, 4 fixtures per device and
                // StartDevID 3 give 2 × 1 × 4 + 2 × 4 = 16, counting fixtures for the offset
                // devices too.
                if (OneZwjSomeFix)
                {
                    return PlcCount * DevCountEachPlc * FixCountEachDev + (StartDevID - 1) * FixCountEachDev;
                }
                else
                {
                    // Other layout: fixtures are stored per PLC, so the total is simply PlcCount ×
                    // FixCountEachPlc, e.g. 2 × 3 = 6.
                    return PlcCount * FixCountEachPlc;
                }
            }
        }

        /// <summary>
        /// 实际夹具总数
        /// </summary>
        [IniNotProcessedAttributes]
        public int RealTotalFixCount
        {
            // RealTotalFixCount matches TotalFixCount unless the OneZwjSomeFix layout has a
            // partial last device. In that case every device but the last counts FixCountEachDev
            // fixtures, the last counts LastZwjFixCount, and no StartDevID offset is added.
            // Example: 2 PLCs, 1 device each, 4 per device, LastZwjFixCount 2 gives (2 − 1) × 4 +
            // 2 = 6.
            get
            {
                //有设备涉及多个夹具
                if (OneZwjSomeFix)
                {
                    //最后一个夹具通道数为0，
                    if (LastZwjFixCount == 0)
                    {
                        //总夹具个数=总夹具通道数
                        return (PlcCount * DevCountEachPlc * FixCountEachDev + (StartDevID - 1) * FixCountEachDev);
                    }
                    else
                    {
                        //总夹具个数=（总设备数-1）*每个夹具的通道数+最后一个夹具涉及的通道数
                        return (PlcCount * DevCountEachPlc - 1) * FixCountEachDev + LastZwjFixCount;
                    }
                }
                else
                {
                    //总夹具通道数
                    return PlcCount * FixCountEachPlc;
                }
            }
        }

        /// <summary>
        /// 夹具一共接电源和电池的配置
        /// </summary>
        private List<FixtureConfig> _listFixtureConfig = new List<FixtureConfig>();
        /// <summary>
        /// ListFixtureConfig is the shared channel table read by GetChlConfig and stored by
        /// SaveSpecial as one INI section per element. The setter accepts null; CheckValid and both
        /// special handlers replace null with an empty list before use.
        /// </summary>
        [Common.IniSpecialAttributes]
        public List<FixtureConfig> ListFixtureConfig
        {
            get
            {
                return _listFixtureConfig;
            }
            set
            {
                _listFixtureConfig = value;
            }
        }

        /// <summary>
        /// When IsWholeFixture is true, GetChlConfig selects entries by absolute fixture number,
        /// and this test comes before the OneZwjSomeFix rule.
        /// </summary>
        [IniConventionalAttributes]
        public bool IsWholeFixture { get; set; } = false;
        #endregion

        #region 方法
        /// <summary>
        /// 得到某个夹具的配置，
        /// </summary>
        /// <param name="nFixIndex"></param>
        /// <returns></returns>
        public List<FixtureConfig> GetChlConfig(int nFixIndex)
        {
            // GetChlConfig tests three rules in order. With IsWholeFixture, it returns entries
            // whose FixID is the one-based fixture number, so index 0 matches FixID 1. With
            // OneZwjSomeFix, FixID repeats on each device. Otherwise the whole table applies to
            // every fixture.
            if (this.IsWholeFixture)
            {
                // Where plus ToList builds a new list, so callers can change its membership
                // without touching _listFixtureConfig. An empty result means no entry has that
                // FixID.
                return _listFixtureConfig.Where(table =>
                {
                    return table.FixID == ((nFixIndex + 1));
                }).ToList();
            }
            else if (OneZwjSomeFix)
            {
                //每个夹具通道数
                int nFixIDInDev = nFixIndex % FixCountEachDev + 1;
                // The fixture's position on its device is nFixIndex % FixCountEachDev + 1. For
                // example, index 5 with 4 fixtures per device matches FixID 5 % 4 + 1 = 2, and
                // index 3 matches FixID 4.
                return _listFixtureConfig.Where(table =>
                {
                    return table.FixID == nFixIDInDev;
                }
                ).ToList();
            }
            else
            {
                // This branch starts from a copy of the full table, so appending the extra
                // channels below leaves the shared list unchanged.
                List<FixtureConfig> listFixtureConfig = new List<FixtureConfig>();
                listFixtureConfig.AddRange(_listFixtureConfig);
                // Every FixCountEachPlc-th one-based fixture is the last on its PLC; with 3 per
                // PLC, indexes 2, 5 and 8 qualify. Only when that fixture is short
                // (LastFixZwjCountInPlc nonzero) are GetLastChl's 48 channels appended. After
                // CheckValid the stored divisor is at least 1 in this layout.
                if ((nFixIndex + 1) % FixCountEachPlc == 0 && LastFixZwjCountInPlc != 0)
                {
                    //PLC的最后一个夹具，它配置的通道数不同
                    listFixtureConfig.AddRange(GetLastChl());
                }
                return listFixtureConfig;
            }
        }

        /// <summary>
        /// 生成最后一个夹具的通道
        /// </summary>
        /// <returns></returns>
        public List<FixtureConfig> GetLastChl()
        {
            // GetLastChl builds 48 channel entries (16 × 3). ChlID cycles through 1–16, UnitID is
            // 1, 2 or 3 for each block of 16, DevID is fixed at 4 and FixID at 0. A new list and
            // new entries are produced on every call.
            List<FixtureConfig> listFixtureConfig = new List<FixtureConfig>();
            int nChlIndex = 1;
            // The 16 × 3 bound is fixed, independent of FloorChlCount or any other setting, so the
            // extra block always holds 48 channels.
            for (int i = 0; i < 16 * 3; i++)
            {
                FixtureConfig fixtureConfig = new FixtureConfig();
                // The channel number wraps after 16. Together with i / 16 for UnitID, this gives i
                // = 15 → unit 1, channel 16, and i = 16 → unit 2, channel 1.
                if (nChlIndex > 16)
                {
                    nChlIndex = 1;
                }
                fixtureConfig.DevID = 4;
                fixtureConfig.UnitID = (byte)((i / 16) + 1);
                fixtureConfig.ChlID = nChlIndex;
                // Index and Remark continue after the fixture's regular channels. With the
                // defaults 22 × 16 = 352, Index runs 352–399 and Remark, its one-based text, runs
                // "353"–"400".
                fixtureConfig.Remark = ((this.FloorCountEachFix * this.FloorChlCount) + i + 1).ToString();
                fixtureConfig.Index = ((this.FloorCountEachFix * this.FloorChlCount) + i);
                // FixID 0 matches no one-based fixture number, so these entries never come back
                // from the FixID filters in GetChlConfig.
                fixtureConfig.FixID = 0;
                nChlIndex++;
                listFixtureConfig.Add(fixtureConfig);

            }
            return listFixtureConfig;
        }

        /// <summary>
        /// 根据夹具ID得到电源ID
        /// </summary>
        /// <param name="nFixID"></param>
        /// <returns></returns>
        public byte GetDevID(int nFixID)
        {
            // GetDevID turns a one-based fixture number into the number of devices on the fixtures
            // before it. In the even layout that is (nFixID − 1) × DevCountEachFixture, so fixture
            // 2 with 3 devices per fixture gives 3.
            byte nDevID = 0;
            // With a short last fixture, each completed PLC removes DevCountEachFixture −
            // LastFixZwjCountInPlc devices. With 3 per fixture, 3 fixtures per PLC and a last
            // fixture of 2, fixture 4 gives 9 + (3 / 3) × (2 − 3) = 8.
            if (LastFixZwjCountInPlc == 0)
            {
                // The result is narrowed to byte, so only values from 0 to 255 come back as
                // computed. Fixture 1 always gives 0.
                nDevID = (byte)((nFixID - 1) * DevCountEachFixture);
            }
            else
            {
                //最后一个夹具不是3个设备布局
                //nFixID/PlcCount 计算夹具在一个PLC的个数
                nDevID = (byte)((nFixID - 1) * DevCountEachFixture + (nFixID - 1) / this.FixCountEachPlc * (LastFixZwjCountInPlc - DevCountEachFixture));
            }
            return nDevID;


        }

        /// <summary>
        /// 根据电源ID得到夹具ID
        /// </summary>
        /// <param name="sDevID"></param>
        /// <returns></returns>
        public int GetFixID(ushort sDevID)
        {
            // GetFixID is the reverse mapping: a one-based device ID gives a zero-based fixture
            // index. In the even layout it is (sDevID − 1) / DevCountEachFixture, so device 7 with
            // 3 per fixture gives 2. Device ID 0 gives −1 / 3, which C# truncates to 0.
            int nFixID = 0;
            if (LastFixZwjCountInPlc == 0)
            {
                nFixID = (sDevID - 1) / DevCountEachFixture;
            }
            else
            {
                //最后一个夹具不是均匀设备布局(设备数量比较少)
                //（FixCountEachPlc-1）*DevCountEachFixture + LastFixZwjCountInPlc得到一个PLC的设备个数
                //除以每个的PLC设备个数，得到当前PLC编号
                int DevNumEachPlc = (FixCountEachPlc - 1) * DevCountEachFixture + LastFixZwjCountInPlc;
                // DevNumEachPlc matches DevCountEachPlc in this layout: (3 − 1) × 3 + 2 = 8.
                // Device 8 is then on PLC 7 / 8 + 1 = 1, and device 10 on PLC 9 / 8 + 1 = 2.
                int PlcNo = (sDevID - 1) / DevNumEachPlc + 1;
                //去掉多余的夹具编号
                int DevIDNoZwj = sDevID % DevNumEachPlc;
                // A remainder of 0 marks the last device of a PLC, which sits on that PLC's last
                // fixture. Device 8 gives 1 × 3 − 1 = 2.
                if (DevIDNoZwj == 0)//整除电源ID，是每个夹具的最后一个通道号
                {
                    //得到夹具ID，是当前PLC的
                    nFixID = PlcNo * FixCountEachPlc - 1;
                }
                else
                {
                    // Otherwise the position inside the PLC picks the fixture. Device 10 has
                    // remainder 2, giving (2 − 1) / 3 = 0 plus (2 − 1) × 3 = 3. Device 7 gives 6 /
                    // 3 = 2 on PLC 1, the same fixture as device 8.
                    nFixID = ((DevIDNoZwj - 1) / DevCountEachFixture) + ((PlcNo - 1) * FixCountEachPlc);
                }
            }
            return nFixID;
        }

        #endregion

        #region SplitType
        /// <summary>
        /// 一层设备中最多放几个夹具
        /// </summary>
        private int _floorChlCount = 16;
        /// <summary>
        /// FloorChlCount defaults to 16. CheckValid resets non-positive values to 2, not to 16. Its
        /// product with FloorCountEachFix is TotalChlCountEachFix and the starting Index of
        /// GetLastChl.
        /// </summary>
        [Common.IniConventionalAttributes]
        public int FloorChlCount
        {
            get
            {
                return _floorChlCount;
            }

            set
            {
                _floorChlCount = value;
            }
        }
        /// <summary>
        /// 一层放几个夹具（例如：36个通道（FloorChlCount）的夹具）
        /// </summary>
        private int _floorCount = 22;
        /// <summary>
        /// FloorCountEachFix defaults to 22, and CheckValid resets non-positive values to 1. The
        /// public name differs from its field _floorCount.
        /// </summary>
        [Common.IniConventionalAttributes]
        public int FloorCountEachFix
        {
            get
            {
                return _floorCount;
            }

            set
            {
                _floorCount = value;
            }
        }
        /// <summary>
        /// 总通道数量
        /// </summary>
        [IniNotProcessedAttributes]
        public int TotalChlCountEachFix
        {
            // TotalChlCountEachFix reads the two fields directly and has no setter. It gives 22 ×
            // 16 = 352 by default, or 1 × 2 = 2 if CheckValid had to repair both.
            get
            {
                return _floorCount * _floorChlCount;
            }
        }
        #endregion

        #region 执行命令
        /// <summary>
        /// 自定义命令
        /// </summary>
        private bool _isStepCustom = false;
        /// <summary>
        /// 自定义命令
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsStepCustom
        {
            // The IsStep* switches that follow (custom, BIS, MES, WCF, IFactory, FTS) are
            // independent booleans, all false by default. This class does not make them exclusive,
            // so more than one can be on after a load.
            get
            {
                return _isStepCustom;
            }
            set
            {
                _isStepCustom = value;
            }
        }
        /// <summary>
        /// bis工位命令
        /// </summary>
        private bool _isStepBIS = false;
        /// <summary>
        /// bis工位命令
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsStepBIS
        {
            get
            {
                return _isStepBIS;
            }
            set
            {
                _isStepBIS = value;
            }
        }
        /// <summary>
        /// MES工位命令
        /// </summary>
        private bool _isStepMES = false;
        /// <summary>
        /// MES工位命令
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsStepMES
        {
            get
            {
                return _isStepMES;
            }
            set
            {
                _isStepMES = value;
            }
        }
        /// <summary>
        /// WCF工位命令
        /// </summary>
        private bool _isStepWCF = false;
        /// <summary>
        /// WCF工位命令
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsStepWCF
        {
            get
            {
                return _isStepWCF;
            }
            set
            {
                _isStepWCF = value;
            }
        }

        /// <summary>
        /// IFactory工位命令
        /// </summary>
        private bool _isStepIFactory = false;
        /// <summary>
        /// IFactory工位命令
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsStepIFactory
        {
            get
            {
                return _isStepIFactory;
            }
            set
            {
                _isStepIFactory = value;
            }
        }

        /// <summary>
        /// FTS工位命令
        /// </summary>
        private bool _isStepFTS = false;
        /// <summary>
        /// FTS工位命令
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsStepFTS
        {
            get
            {
                return _isStepFTS;
            }
            set
            {
                _isStepFTS = value;
            }
        }

        /// <summary>
        /// 从CSV文件转到BTS工步
        /// </summary>
        private bool _isCsvStepConvert = false;

        /// <summary>
        /// 从CSV文件转到BTS工步
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsCsvStepConvert
        {
            // IsCsvStepConvert only records the choice. The folder it relates to, CsvStepFolder,
            // is a separate string setting further down.
            get
            {
                return _isCsvStepConvert;
            }
            set
            {
                _isCsvStepConvert = value;
            }
        }
        /// <summary>
        /// BIS工步存放位置
        /// </summary>
        private bool _isStepBisPath = false;

        /// <summary>
        /// BIS工步存放位置
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsStepBisPath
        {
            get
            {
                return _isStepBisPath;
            }
            set
            {
                _isStepBisPath = value;
            }
        }
        /// <summary>
        /// csv转BTS工步文件位置
        /// </summary>
        private string _csvStepFolder = "D:\\1";

        /// <summary>
        /// csv转BTS工步文件位置
        /// </summary>
        [Common.IniConventionalAttributes]
        public string CsvStepFolder
        {
            // CsvStepFolder is a plain string default. Nothing here creates the directory or
            // checks that it exists.
            get
            {
                return _csvStepFolder;
            }
            set
            {
                _csvStepFolder = value;
            }
        }
        /// <summary>
        /// icF模式
        /// </summary>
        private string _IFactoryMode = "3";

        /// <summary>
        /// icF模式
        /// </summary>
        [Common.IniConventionalAttributes]
        public string IFactoryMode
        {
            // IFactoryMode is kept as text with default "3". Nothing here turns it into a number,
            // so any value loaded from the file is accepted.
            get
            {
                return _IFactoryMode;
            }
            set
            {
                _IFactoryMode = value;
            }
        }
        /// <summary>
        /// BISMode defaults to "无DBF" and carries the not-processed attribute instead of the
        /// conventional one used by its neighbours.
        /// </summary>
        private string _BISMode = "无DBF";

        /// <summary>
        /// 全检
        /// </summary>
        [Common.IniNotProcessedAttributes]
        public string BISMode
        {
            get
            {
                return _BISMode;
            }
            set
            {
                _BISMode = value;
            }
        }
        /// <summary>
        /// ExportChlSelect defaults to 16, the same figure as the default FloorChlCount, but the
        /// two are separate settings and are not kept in step.
        /// </summary>
        private int _ExportChlSelect = 16;
        [Common.IniConventionalAttributes]
        public int ExportChlSelect
        {
            get
            {
                return _ExportChlSelect;
            }

            set
            {
                _ExportChlSelect = value;
            }
        }

        /// <summary>
        /// BISInterface defaults to APIv3. Whenever CheckValid runs, a loaded IboxN is replaced by
        /// APIv3.
        /// </summary>
        private MiniCellConfig.BISInterfaceType _BISInterface = MiniCellConfig.BISInterfaceType.APIv3;

        /// <summary>
        /// BIS接口类型
        /// </summary>
        [Common.IniConventionalAttributes]
        public MiniCellConfig.BISInterfaceType BISInterface
        {
            get
            {
                return _BISInterface;
            }

            set
            {
                _BISInterface = value;
            }
        }


        /// <summary>
        /// 强制重测
        /// </summary>
        private bool _IsCoerceRetest = false;

        /// <summary>
        /// 强制重测
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsCoerceRetest
        {
            // IsCoerceRetest and the IsAdd* switches below are stored independently and all
            // default to false.
            get
            {
                return _IsCoerceRetest;
            }

            set
            {
                _IsCoerceRetest = value;
            }
        }

        /// <summary>
        /// 在预充前段添加容量段
        /// </summary>
        private bool _IsAddCap = false;

        /// <summary>
        /// 在预充前段添加容量段
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsAddCap
        {
            // IsAddCap is stored independently of IsAddEng. This class does not forbid enabling
            // both.
            get
            {
                return _IsAddCap;
            }

            set
            {
                _IsAddCap = value;
            }
        }
        /// <summary>
        /// 预充前底部添加点能步
        /// </summary>
        private bool _IsAddEng = false;

        /// <summary>
        /// 预充前底部添加点能步
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsAddEng
        {
            // IsAddEng defaults to false and has no side effects in its accessors.
            get
            {
                return _IsAddEng;
            }

            set
            {
                _IsAddEng = value;
            }
        }
        /// <summary>
        /// 打印3100通讯回复字段
        /// </summary>
        private bool _IsPrintThrowMsg = false;

        /// <summary>
        /// 打印3100通讯回复字段
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsPrintThrowMsg
        {
            // IsPrintThrowMsg only toggles diagnostics output elsewhere. The accessor itself logs
            // nothing.
            get
            {
                return _IsPrintThrowMsg;
            }

            set
            {
                _IsPrintThrowMsg = value;
            }
        }
        /// <summary>
        /// 图表正向查询采集设备
        /// </summary>
        private bool _positive = true;

        /// <summary>
        /// 图表正向查询采集设备
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool Positive
        {
            // Positive and Negative both default to true, so by default both query directions are
            // enabled.
            get
            {
                return _positive;
            }

            set
            {
                _positive = value;
            }
        }
        /// <summary>
        /// 图表反向查询采集设备
        /// </summary>
        private bool _negative = true;

        /// <summary>
        /// 图表反向查询采集设备
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool Negative
        {
            get
            {
                return _negative;
            }

            set
            {
                _negative = value;
            }
        }

        /// <summary>
        /// NoExportDataChannel pairs with the NoExportDataVoltageH threshold below. The threshold
        /// is a double with default 3.6 and no bounds check.
        /// </summary>
        private bool _NoExportDataChannel = false;

        /// <summary>
        /// 单体电压大于等于指定点出局数据带上后续通道
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool NoExportDataChannel
        {
            get
            {
                return _NoExportDataChannel;
            }

            set
            {
                _NoExportDataChannel = value;
            }
        }

        /// <summary>
        /// The threshold is a double, unlike most numeric settings in this class, which are held as
        /// strings.
        /// </summary>
        private double _NoExportDataVoltageH = 3.6;

        /// <summary>
        /// 设置的电压阈值
        /// </summary>
        [Common.IniConventionalAttributes]
        public double NoExportDataVoltageH
        {
            get
            {
                return _NoExportDataVoltageH;
            }

            set
            {
                _NoExportDataVoltageH = value;
            }
        }
        /// <summary>
        /// IsBisReslutJudge is the switch for judging by value and step. The tables it describes,
        /// BisReslut, JudgeNumber and their dictionaries, are further down and load independently
        /// of it.
        /// </summary>
        private bool _IsBisReslutJudge = false;

        /// <summary>
        /// 采用数值及其步骤号判断BIS数据是否ok
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsBisReslutJudge
        {
            get
            {
                return _IsBisReslutJudge;
            }

            set
            {
                _IsBisReslutJudge = value;
            }
        }
        /// <summary>
        /// 判断底压判定ok
        /// </summary>
        private bool _IsJudgeFloorPrt = false;

        /// <summary>
        /// 判断底压判定ok
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsJudgeFloorPrt
        {
            get
            {
                return _IsJudgeFloorPrt;
            }

            set
            {
                _IsJudgeFloorPrt = value;
            }
        }
        private bool _IsTestmaterial = false;

        /// <summary>
        /// 设置测试料
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsTestmaterial
        {
            get
            {
                return _IsTestmaterial;
            }

            set
            {
                _IsTestmaterial = value;
            }
        }

        /// <summary>
        /// TestMaterialMI is text, default empty, and is not checked against IsTestmaterial.
        /// </summary>
        private string _TestMaterialMI = "";

        /// <summary>
        /// 测试料mi号
        /// </summary>
        [Common.IniConventionalAttributes]
        public string TestMaterialMI
        {
            get
            {
                return _TestMaterialMI;
            }

            set
            {
                _TestMaterialMI = value;
            }
        }
        /// <summary>
        /// 赋码导致电芯判定NG
        /// </summary>
        private bool _IsCellMarkingJudge = false;

        /// <summary>
        /// 赋码导致电芯判定NG
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsCellMarkingJudge
        {
            get
            {
                return _IsCellMarkingJudge;
            }

            set
            {
                _IsCellMarkingJudge = value;
            }
        }
        /// <summary>
        /// 绑定电池判定结果
        /// </summary>
        private bool _IsGroupCellResult = false;

        /// <summary>
        /// 绑定电池判定结果
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsGroupCellResult
        {
            get
            {
                return _IsGroupCellResult;
            }

            set
            {
                _IsGroupCellResult = value;
            }
        }

        /// <summary>
        /// 是否ExportCoolData
        /// </summary>
        private bool _IsExportCoolData = false;

        /// <summary>
        /// 是否ExportCoolData
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsExportCoolData
        {
            get
            {
                return _IsExportCoolData;
            }

            set
            {
                _IsExportCoolData = value;
            }
        }
        /// <summary>
        /// ExportCoolDataInterval is a string with an empty default. An interval in text form is
        /// not parsed here, so callers must handle the empty default.
        /// </summary>
        private string _ExportCoolDataInterval = string.Empty;

        /// <summary>
        /// ExportCoolDataInterval
        /// </summary>
        [Common.IniConventionalAttributes]
        public string ExportCoolDataInterval
        {
            get
            {
                return _ExportCoolDataInterval;
            }

            set
            {
                _ExportCoolDataInterval = value;
            }
        }
        /// <summary>
        /// 设备数据定时备份
        /// </summary>
        private bool _IsBackupData = false;

        /// <summary>
        /// 设备数据定时备份
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsBackupData
        {
            get
            {
                return _IsBackupData;
            }

            set
            {
                _IsBackupData = value;
            }
        }
        /// <summary>
        /// BackupDataDirectory is a default folder path stored as text with no existence check.
        /// </summary>
        private string _BackupDataDirectory = "E:\\Raw-data";

        /// <summary>
        /// 数据存放目录
        /// </summary>
        [Common.IniConventionalAttributes]
        public string BackupDataDirectory
        {
            get
            {
                return _BackupDataDirectory;
            }

            set
            {
                _BackupDataDirectory = value;
            }
        }
        /// <summary>
        /// 每天定时数据上传202
        /// </summary>
        private bool _IsTimerDelHistory = false;

        /// <summary>
        /// 每天定时数据上传202
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsTimerDelHistory
        {
            get
            {
                return _IsTimerDelHistory;
            }

            set
            {
                _IsTimerDelHistory = value;
            }
        }
        /// <summary>
        /// 上传设备软件版本信息到
        /// </summary>
        private bool _IsWriteVerFile = false;

        /// <summary>
        /// 上传设备软件版本信息到
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsWriteVerFile
        {
            get
            {
                return _IsWriteVerFile;
            }

            set
            {
                _IsWriteVerFile = value;
            }
        }
        /// <summary>
        /// VerFilePath points at an INI file path by default. Only the string is stored here; no
        /// file is opened.
        /// </summary>
        private string _VerFilePath = "D:\\Andon\\SoftWareVersion.ini";

        /// <summary>
        /// 版本信息存储目录
        /// </summary>
        [Common.IniConventionalAttributes]
        public string VerFilePath
        {
            get
            {
                return _VerFilePath;
            }

            set
            {
                _VerFilePath = value;
            }
        }

        /// <summary>
        /// 动态电压上限
        /// </summary>
        private bool _IsDynamicVolLimit = false;

        /// <summary>
        /// 动态电压上限
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsDynamicVolLimit
        {
            get
            {
                return _IsDynamicVolLimit;
            }

            set
            {
                _IsDynamicVolLimit = value;
            }
        }
        /// <summary>
        /// SampleCount, RemoveCount and the factor settings that follow are numbers held as strings
        /// ("5000", "50", "1"). This class stores them unparsed, so a non-numeric entry passes
        /// through untouched.
        /// </summary>
        private string _SampleCount = "5000";

        /// <summary>
        /// 动态电压上限采样数量
        /// </summary>
        [Common.IniConventionalAttributes]
        public string SampleCount
        {
            get
            {
                return _SampleCount;
            }

            set
            {
                _SampleCount = value;
            }
        }
        /// <summary>
        /// RemoveCount defaults to "50", alongside the sample count of "5000" above.
        /// </summary>
        private string _RemoveCount = "50";

        /// <summary>
        /// 动态去除数量
        /// </summary>
        [Common.IniConventionalAttributes]
        public string RemoveCount
        {
            get
            {
                return _RemoveCount;
            }

            set
            {
                _RemoveCount = value;
            }
        }
        /// <summary>
        /// 动态上限公式
        /// </summary>
        private bool _IsUpperFormula = false;

        /// <summary>
        /// 动态上限公式
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsUpperFormula
        {
            get
            {
                return _IsUpperFormula;
            }

            set
            {
                _IsUpperFormula = value;
            }
        }
        /// <summary>
        /// 动态下限公式
        /// </summary>
        private bool _IsLowerFormula = false;

        /// <summary>
        /// 动态下限公式
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsLowerFormula
        {
            get
            {
                return _IsLowerFormula;
            }

            set
            {
                _IsLowerFormula = value;
            }
        }
        /// <summary>
        /// UpperFactor and LowerFactor both default to "1" and are stored as text.
        /// </summary>
        private string _UpperFactor = "1";

        /// <summary>
        /// 动态电压上限倍数
        /// </summary>
        [Common.IniConventionalAttributes]
        public string UpperFactor
        {
            get
            {
                return _UpperFactor;
            }

            set
            {
                _UpperFactor = value;
            }
        }
        private string _LowerFactor = "1";

        /// <summary>
        /// 动态电压下限倍数
        /// </summary>
        [Common.IniConventionalAttributes]
        public string LowerFactor
        {
            get
            {
                return _LowerFactor;
            }

            set
            {
                _LowerFactor = value;
            }
        }
        /// <summary>
        /// 动态容量上限
        /// </summary>
        private bool _IsDynamicCapLimit = false;

        /// <summary>
        /// 动态容量上限
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsDynamicCapLimit
        {
            get
            {
                return _IsDynamicCapLimit;
            }

            set
            {
                _IsDynamicCapLimit = value;
            }
        }
        /// <summary>
        /// 剔除电压工步
        /// </summary>
        private bool _IsEliminateVoltStep = false;

        /// <summary>
        /// 剔除电压工步
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsEliminateVoltStep
        {
            get
            {
                return _IsEliminateVoltStep;
            }

            set
            {
                _IsEliminateVoltStep = value;
            }
        }
        /// <summary>
        /// This backing field is public, so callers can bypass StrEliminateVoltStep. The documented
        /// format is a comma list such as n1, n2, n3, which is not parsed here.
        /// </summary>
        public string _strEliminateVoltStep = string.Empty;

        /// <summary>
        /// n1, n2, n3,...
        /// </summary>
        [Common.IniConventionalAttributes]
        public string StrEliminateVoltStep
        {
            get
            {
                return _strEliminateVoltStep;
            }

            set
            {
                _strEliminateVoltStep = value;
            }
        }
        /// <summary>
        /// 通道状态和报警关联
        /// </summary>
        private bool _IsChannelStatus = false;

        /// <summary>
        /// 通道状态和报警关联
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsChannelStatus
        {
            get
            {
                return _IsChannelStatus;
            }

            set
            {
                _IsChannelStatus = value;
            }
        }
        /// <summary>
        /// 冷却时间大于设定值报警
        /// </summary>
        private bool _IsChannelAlarm = false;

        /// <summary>
        /// 冷却时间大于设定值报警
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsChannelAlarm
        {
            get
            {
                return _IsChannelAlarm;
            }

            set
            {
                _IsChannelAlarm = value;
            }
        }
        /// <summary>
        /// 切换二命报警
        /// </summary>
        private bool _IsSecondPrtAlarm = false;

        /// <summary>
        /// 切换二命报警
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsSecondPrtAlarm
        {
            get
            {
                return _IsSecondPrtAlarm;
            }

            set
            {
                _IsSecondPrtAlarm = value;
            }
        }
        private bool _IsPrtCount = false;

        /// <summary>
        /// 启用通道切换二命统计
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsPrtCount
        {
            get
            {
                return _IsPrtCount;
            }

            set
            {
                _IsPrtCount = value;
            }
        }
        /// <summary>
        /// StrUpdataTime is the refresh period in milliseconds per its summary, stored as the
        /// string "5000".
        /// </summary>
        private string _StrUpdataTime = "5000";

        /// <summary>
        /// 数据更新刷新周期（ms）
        /// </summary>
        [Common.IniConventionalAttributes]
        public string StrUpdataTime
        {
            get
            {
                return _StrUpdataTime;
            }

            set
            {
                _StrUpdataTime = value;
            }
        }
        /// <summary>
        /// StrPrtCount defaults to "20" and is text like StrUpdataTime.
        /// </summary>
        private string _StrPrtCount = "20";

        /// <summary>
        /// 触碰次数统计
        /// </summary>
        [Common.IniConventionalAttributes]
        public string StrPrtCount
        {
            get
            {
                return _StrPrtCount;
            }

            set
            {
                _StrPrtCount = value;
            }
        }
        /// <summary>
        /// CapStep defaults to "1" and TestCount to "5", both kept as strings.
        /// </summary>
        private string _CapStep = "1";

        /// <summary>
        /// 容量大于规定步骤没有数据报警
        /// </summary>
        [Common.IniConventionalAttributes]
        public string CapStep
        {
            get
            {
                return _CapStep;
            }

            set
            {
                _CapStep = value;
            }
        }
        /// <summary>
        /// TestCount is not range-checked; any text loaded is kept.
        /// </summary>
        private string _TestCount = "5";

        /// <summary>
        /// 批次内容量临时统计
        /// </summary>
        [Common.IniConventionalAttributes]
        public string TestCount
        {
            get
            {
                return _TestCount;
            }

            set
            {
                _TestCount = value;
            }
        }
        /// <summary>
        /// 容量上限倍数公式
        /// </summary>
        private bool _IsCapUpperFormula = false;

        /// <summary>
        /// 容量上限倍数公式
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsCapUpperFormula
        {
            get
            {
                return _IsCapUpperFormula;
            }

            set
            {
                _IsCapUpperFormula = value;
            }
        }
        /// <summary>
        /// 容量下限倍数公式
        /// </summary>
        private bool _IsCapLowerFormula = false;

        /// <summary>
        /// 容量下限倍数公式
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsCapLowerFormula
        {
            get
            {
                return _IsCapLowerFormula;
            }

            set
            {
                _IsCapLowerFormula = value;
            }
        }
        /// <summary>
        /// CapUpperFactor and CapLowerFactor both default to "4", unlike the voltage factors, which
        /// default to "1".
        /// </summary>
        private string _CapUpperFactor = "4";

        /// <summary>
        /// 容量上限倍数
        /// </summary>
        [Common.IniConventionalAttributes]
        public string CapUpperFactor
        {
            get
            {
                return _CapUpperFactor;
            }

            set
            {
                _CapUpperFactor = value;
            }
        }
        private string _CapLowerFactor = "4";

        /// <summary>
        /// 容量下限倍数
        /// </summary>
        [Common.IniConventionalAttributes]
        public string CapLowerFactor
        {
            get
            {
                return _CapLowerFactor;
            }

            set
            {
                _CapLowerFactor = value;
            }
        }
        /// <summary>
        /// BisDevType defaults to 512 and is a plain integer with no validation here.
        /// </summary>
        private int _BisDevType = 512;

        /// <summary>
        /// 执行数据类型
        /// </summary>
        [Common.IniConventionalAttributes]
        public int BisDevType
        {
            get
            {
                return _BisDevType;
            }

            set
            {
                _BisDevType = value;
            }
        }
        /// <summary>
        /// BisReslut is a public list field exposed again through congigBisReslut. Both reach the
        /// same list, and assigning through the property replaces the field's reference.
        /// </summary>
        public List<int> BisReslut = new List<int>();

        [Common.IniConventionalAttributes]
        public List<int> congigBisReslut
        {
            get
            {
                return BisReslut;
            }

            set
            {
                BisReslut = value;
            }
        }
        /// <summary>
        /// JudgeNumber follows the same public-field-plus-property pattern. CheckValid does not
        /// rebuild either list if it is null.
        /// </summary>
        public List<int> JudgeNumber = new List<int>();

        [Common.IniConventionalAttributes]
        public List<int> congigJudgeNumber
        {
            get
            {
                return JudgeNumber;
            }

            set
            {
                JudgeNumber = value;
            }
        }
        /// <summary>
        /// dicBisReslut is likewise shared with congigdicBisReslut. Unlike the two lists above,
        /// CheckValid replaces a null dictionary with an empty one.
        /// </summary>
        public Dictionary<int, int> dicBisReslut = new Dictionary<int, int>();

        /// <summary>
        /// 根据数值及其步骤号判断BIS数据是否ok
        /// </summary>
        [Common.IniConventionalAttributes]
        public Dictionary<int, int> congigdicBisReslut
        {
            get
            {
                return dicBisReslut;
            }

            set
            {
                dicBisReslut = value;
            }
        }

        /// <summary>
        /// dicJudgeNumber is shared with congigdicJudgeNumber and is also restored to an empty
        /// dictionary by CheckValid when null.
        /// </summary>
        public Dictionary<int, int> dicJudgeNumber = new Dictionary<int, int>();

        /// <summary>
        /// 判断批次下限取哪一步
        /// </summary>
        [Common.IniConventionalAttributes]
        public Dictionary<int, int> congigdicJudgeNumber
        {
            get
            {
                return dicJudgeNumber;
            }

            set
            {
                dicJudgeNumber = value;
            }
        }

        private bool _IsPresChgeFormation = false;

        [Common.IniConventionalAttributes]
        public bool IsPresChgeFormation
        {
            get
            {
                return _IsPresChgeFormation;
            }

            set
            {
                _IsPresChgeFormation = value;
            }
        }

        private bool _IsStepRetestPath = false;

        [Common.IniConventionalAttributes]
        public bool IsStepRetestPath
        {
            get
            {
                return _IsStepRetestPath;
            }

            set
            {
                _IsStepRetestPath = value;
            }
        }

        private bool _HightGroup = false;

        [Common.IniConventionalAttributes]
        public bool HightGroup
        {
            get
            {
                return _HightGroup;
            }

            set
            {
                _HightGroup = value;
            }
        }

        private bool _LowGroup = false;

        [Common.IniConventionalAttributes]
        public bool LowGroup
        {
            get
            {
                return _LowGroup;
            }

            set
            {
                _LowGroup = value;
            }
        }

        private bool _IsGroup = false;

        [Common.IniConventionalAttributes]
        public bool IsGroup
        {
            get
            {
                return _IsGroup;
            }

            set
            {
                _IsGroup = value;
            }
        }

        private bool _Is100HZ = false;

        [Common.IniConventionalAttributes]
        public bool Is100HZ
        {
            get
            {
                return _Is100HZ;
            }

            set
            {
                _Is100HZ = value;
            }
        }

        private bool _IsChannelState = false;

        [Common.IniConventionalAttributes]
        public bool IsChannelState
        {
            get
            {
                return _IsChannelState;
            }

            set
            {
                _IsChannelState = value;
            }
        }

        private bool _IsUseTempPressUpload = false;

        [Common.IniConventionalAttributes]
        public bool IsUseTempPressUpload
        {
            get
            {
                return _IsUseTempPressUpload;
            }

            set
            {
                _IsUseTempPressUpload = value;
            }
        }

        #region mes配置信息
        /// <summary>
        /// UploadInterval, GetResultTimeOut and CallInterfaceTimeOut all default to "120" as
        /// strings. Their units are not fixed by this class.
        /// </summary>
        private string _UploadInterval = "120";
        /// <summary>
        /// 日志上传间隔
        /// </summary>
        [Common.IniConventionalAttributes]
        public string UploadInterval
        {
            get
            {
                return _UploadInterval;
            }
            set
            {
                _UploadInterval = value;
            }
        }
        private string _GetResultTimeOut = "120";
        /// <summary>
        /// 获取结果超时
        /// </summary>
        [Common.IniConventionalAttributes]
        public string GetResultTimeOut
        {
            get
            {
                return _GetResultTimeOut;
            }
            set
            {
                _GetResultTimeOut = value;
            }
        }
        private string _CallInterfaceTimeOut = "120";
        /// <summary>
        /// 调用接口超时
        /// </summary>
        [Common.IniConventionalAttributes]
        public string CallInterfaceTimeOut
        {
            get
            {
                return _CallInterfaceTimeOut;
            }
            set
            {
                _CallInterfaceTimeOut = value;
            }
        }
        /// <summary>
        /// The product-line, device-group, package, product, customer and asset identifiers below
        /// have fixed non-empty defaults. They are saved back as they are unless changed.
        /// </summary>
        private string _ProductLineNO = "W2-F1-TSC01";
        /// <summary>
        /// 产线号
        /// </summary>
        [Common.IniConventionalAttributes]
        public string ProductLineNO
        {
            get
            {
                return _ProductLineNO;
            }
            set
            {
                _ProductLineNO = value;
            }
        }
        private string _DeviceGroupDID = "ACT#1";
        /// <summary>
        ///  新增列
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DeviceGroupDID
        {
            get
            {
                return _DeviceGroupDID;
            }
            set
            {
                _DeviceGroupDID = value;
            }
        }
        private string _MiPackageNO = "V72";
        /// <summary>
        /// 封装类型
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MiPackageNO
        {
            get
            {
                return _MiPackageNO;
            }
            set
            {
                _MiPackageNO = value;
            }
        }
        private string _ProductNO = "GJ7";
        /// <summary>
        /// 产线产品编码 批次内容量规划值
        /// </summary>
        [Common.IniConventionalAttributes]
        public string ProductNO
        {
            get
            {
                return _ProductNO;
            }
            set
            {
                _ProductNO = value;
            }
        }
        private string _EndProductNO = "GC-DSC-411923-010H";
        /// <summary>
        /// 客户代码
        /// </summary>
        [Common.IniConventionalAttributes]
        public string EndProductNO
        {
            get
            {
                return _EndProductNO;
            }
            set
            {
                _EndProductNO = value;
            }
        }
        private string _AssetsNO = "P9-4390";
        /// <summary>
        /// 设备资产编码
        /// </summary>
        [Common.IniConventionalAttributes]
        public string AssetsNO
        {
            get
            {
                return _AssetsNO;
            }
            set
            {
                _AssetsNO = value;
            }
        }
        private string _IFactoryShift = "M";
        /// <summary>
        /// icF班次 User Account
        /// </summary>
        [Common.IniConventionalAttributes]
        public string IFactoryShift
        {
            get
            {
                return _IFactoryShift;
            }
            set
            {
                _IFactoryShift = value;
            }
        }

        private bool _IschangeAgDevice = false;

        /// <summary>
        /// 开启命令报错客户端自动切换设备IP
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IschangeAgDevice
        {
            get
            {
                return _IschangeAgDevice;
            }

            set
            {
                _IschangeAgDevice = value;
            }
        }
        private bool _IsPrintJson = false;

        /// <summary>
        /// 打印IFACTORY输出的JSON数据
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsPrintJson
        {
            get
            {
                return _IsPrintJson;
            }

            set
            {
                _IsPrintJson = value;
            }
        }
        private bool _IsPrintInterfaInfo = false;

        /// <summary>
        /// 打印接口调用的日志
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsPrintInterfaInfo
        {
            get
            {
                return _IsPrintInterfaInfo;
            }

            set
            {
                _IsPrintInterfaInfo = value;
            }
        }
        /// <summary>
        /// TransferMode is a byte with default 0x00. Values above 255 cannot be held, so a larger
        /// value in the file fails at conversion.
        /// </summary>
        private byte _TransferMode = 0x00;
        /// <summary>
        /// 数采去多层板公式模式
        /// </summary>
        [Common.IniConventionalAttributes]
        public byte TransferMode
        {
            get
            {
                return _TransferMode;
            }

            set
            {
                _TransferMode = value;
            }
        }
        private bool _IsNgCell254 = false;

        /// <summary>
        /// 标记为且采集数据为ng
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsNgCell254
        {
            get
            {
                return _IsNgCell254;
            }

            set
            {
                _IsNgCell254 = value;
            }
        }
        private bool _PressDouble = false;

        /// <summary>
        /// 启动顺序
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool PressDouble
        {
            get
            {
                return _PressDouble;
            }

            set
            {
                _PressDouble = value;
            }
        }
        /// <summary>
        /// DevConfig is the power-supply ID prefix "DCR-". Callers that build IDs from it must
        /// concatenate it themselves, because nothing here does.
        /// </summary>
        private string _DevConfig = "DCR-";

        /// <summary>
        /// 电源ID前缀
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DevConfig
        {
            get
            {
                return _DevConfig;
            }

            set
            {
                _DevConfig = value;
            }
        }
        /// <summary>
        /// ScannerCom holds a serial-port name as text, default "COM3". It is not checked against
        /// the ports present.
        /// </summary>
        private string _ScannerCom = "COM3";

        /// <summary>
        /// 扫描盘COM口
        /// </summary>
        [Common.IniConventionalAttributes]
        public string ScannerCom
        {
            get
            {
                return _ScannerCom;
            }

            set
            {
                _ScannerCom = value;
            }
        }
        private bool _isModeMes = false;

        /// <summary>
        /// 开启预控
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsModeMes
        {
            get { return _isModeMes; }
            set { _isModeMes = value; }
        }


        /// <summary>
        /// The three backup directories that follow default to empty strings and are not given
        /// fallbacks by CheckValid.
        /// </summary>
        private string _UploadFailBackupPath = "";

        /// <summary>
        /// 上传失败数据备份目录
        /// </summary>
        [Common.IniConventionalAttributes]
        public string UploadFailBackupPath
        {
            get
            {
                return _UploadFailBackupPath;
            }

            set
            {
                _UploadFailBackupPath = value;
            }
        }

        private string _UploadFailDetailedPath = "";

        /// <summary>
        /// 上传失败明细备份目录
        /// </summary>
        [Common.IniConventionalAttributes]
        public string UploadFailDetailedPath
        {
            get
            {
                return _UploadFailDetailedPath;
            }

            set
            {
                _UploadFailDetailedPath = value;
            }
        }
        private string _StepDataPath = "";

        /// <summary>
        /// 步骤数据备份目录
        /// </summary>
        [Common.IniConventionalAttributes]
        public string StepDataPath
        {
            get
            {
                return _StepDataPath;
            }

            set
            {
                _StepDataPath = value;
            }
        }
        private bool _IsUploadFailBackup = false;

        /// <summary>
        /// 启用备份上传失败日志
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsUploadFailBackup
        {
            get
            {
                return _IsUploadFailBackup;
            }

            set
            {
                _IsUploadFailBackup = value;
            }
        }
        private bool _IsTempDetectShield = false;

        /// <summary>
        /// 是否启用温度检测屏蔽
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsTempDetectShield
        {
            get
            {
                return _IsTempDetectShield;
            }

            set
            {
                _IsTempDetectShield = value;
            }
        }
        /// <summary>
        /// dicTempDetectShield starts as an empty dictionary. CheckValid does not rebuild it, so a
        /// null assigned through the setter stays null.
        /// </summary>
        private Dictionary<int, bool> _dicTempDetectShield = new Dictionary<int, bool>();

        /// <summary>
        /// 是否启用设备温度检测屏蔽
        /// </summary>
        [Common.IniConventionalAttributes]
        public Dictionary<int, bool> dicTempDetectShield
        {
            get
            {
                return _dicTempDetectShield;
            }

            set
            {
                _dicTempDetectShield = value;
            }
        }
        private bool _isModeLocal = false;

        /// <summary>
        /// 离线模式
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsModeLocal
        {
            get { return _isModeLocal; }
            set { _isModeLocal = value; }
        }
        #endregion
        #region dcir旧电芯匹配参数
        /// <summary>
        /// DcirFitParam is a public field exposed by congfigDcirFitParam. SaveSpecial writes the
        /// object to a section named congfigDcirFitParam, and LoadSpecial loads it over the current
        /// value.
        /// </summary>
        public FitParamData DcirFitParam = new FitParamData();
        /// <summary>
        /// dcir料号参数匹配
        /// </summary>
        [Common.IniSpecialAttributes]
        public FitParamData congfigDcirFitParam
        {
            get
            {
                return DcirFitParam;
            }
            set
            {
                DcirFitParam = value;
            }
        }

        #endregion
        #region 托盘码输入
        /// <summary>
        /// TrayCodeWnd is exposed by configTrayCodeWnd and saved in two sections: one for the
        /// object itself and one for its nested configCellVerify.
        /// </summary>
        public TrayCodeWndData TrayCodeWnd = new TrayCodeWndData();
        /// <summary>
        /// 托盘码输入窗体配置
        /// </summary>
        [Common.IniSpecialAttributes]
        public TrayCodeWndData configTrayCodeWnd
        {
            get
            {
                return TrayCodeWnd;
            }
            set
            {
                TrayCodeWnd = value;
            }
        }
        #endregion
        /// <summary>
        /// 是否开料启动检查
        /// </summary>
        private bool _isHaveMaterialStartCheck = false;

        /// <summary>
        /// 是否开料启动检查
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsHaveMaterialStartCheck
        {
            get
            {
                return _isHaveMaterialStartCheck;
            }

            set
            {
                _isHaveMaterialStartCheck = value;
            }
        }
        /// <summary>
        /// The step folders that follow are default path strings only. No directory is created or
        /// verified here.
        /// </summary>
        private string _stepFolder = "D:\\1";

        /// <summary>
        /// 工步文件位置
        /// </summary>
        [Common.IniConventionalAttributes]
        public string StepFolder
        {
            get
            {
                return _stepFolder;
            }

            set
            {
                _stepFolder = value;
            }
        }
        private string _stepBisPath = "D:\\1";

        /// <summary>
        ///bsi工步文件地址
        /// </summary>
        [Common.IniConventionalAttributes]
        public string StepBisPath
        {
            get
            {
                return _stepBisPath;
            }

            set
            {
                _stepBisPath = value;
            }
        }
        private string _pretestStepFolder = "D:\\2";

        /// <summary>
        /// 预测工步文件位置
        /// </summary>
        [Common.IniConventionalAttributes]
        public string PretestStepFolder
        {
            get
            {
                return _pretestStepFolder;
            }

            set
            {
                _pretestStepFolder = value;
            }
        }
        /// <summary>
        /// PretestDelTime is an integer delay with default 2000 and no lower bound.
        /// </summary>
        private int _pretestDelTime = 2000;

        /// <summary>
        /// 禁液压合延时启动
        /// </summary>
        [Common.IniConventionalAttributes]
        public int PretestDelTime
        {
            get
            {
                return _pretestDelTime;
            }

            set
            {
                _pretestDelTime = value;
            }
        }

        /// <summary>
        /// StepFolderFixOne and StepFolderFixTwo default to subfolders under the same root as
        /// StepFolder, but they do not follow StepFolder if it changes.
        /// </summary>
        private string _stepFolderFixOne = "D:\\1\\FixOne";

        /// <summary>
        /// BIS工步模式从至1
        /// </summary>
        [Common.IniConventionalAttributes]
        public string StepFolderFixOne
        {
            get
            {
                return _stepFolderFixOne;
            }

            set
            {
                _stepFolderFixOne = value;
            }
        }
        private string _stepFolderFixTwo = "D:\\1\\FixTwo";

        /// <summary>
        /// BIS工步模式从至2
        /// </summary>
        [Common.IniConventionalAttributes]
        public string StepFolderFixTwo
        {
            get
            {
                return _stepFolderFixTwo;
            }

            set
            {
                _stepFolderFixTwo = value;
            }
        }

        [Common.IniConventionalAttributes]
        public bool ChedulingXJTN { get; set; }

        /// <summary>
        /// 自定义赋码
        /// </summary>
        private bool _isBarcodeCustom = false;

        /// <summary>
        /// 自定义赋码
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsBarcodeCustom
        {
            get
            {
                return _isBarcodeCustom;
            }

            set
            {
                _isBarcodeCustom = value;
            }
        }
        private string _barcodeFolder = "D:\\ScanBarcode";

        /// <summary>
        /// 自定义赋码文件
        /// </summary>
        [Common.IniConventionalAttributes]
        public string BarcodeFolder
        {
            get
            {
                return _barcodeFolder;
            }

            set
            {
                _barcodeFolder = value;
            }
        }
        /// <summary>
        /// 二维码模式选择条码弹窗
        /// </summary>
        private bool _IsShowWndSelect = false;
        [Common.IniConventionalAttributes]
        public bool IsShowWndSelect
        {
            get
            {
                return _IsShowWndSelect;
            }

            set
            {
                _IsShowWndSelect = value;
            }
        }

        /// <summary>
        /// The three barcode-source switches (dispatch, MES, FTS) are independent and all false by
        /// default. This class does not enforce choosing only one.
        /// </summary>
        private bool _isBarcodesDispatch = false;

        /// <summary>
        /// 从调度服务器拉取工步
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsBarcodesDispatch
        {
            get { return _isBarcodesDispatch; }
            set { _isBarcodesDispatch = value; }
        }

        private bool _isBarcodesMes = false;

        /// <summary>
        /// 从MES服务器拉取条码
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsBarcodesMes
        {
            get { return _isBarcodesMes; }
            set { _isBarcodesMes = value; }
        }
        private bool _isBarcodeFTS = false;

        /// <summary>
        /// 从FTS服务器拉取条码
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsBarcodeFTS
        {
            get { return _isBarcodeFTS; }
            set { _isBarcodeFTS = value; }
        }

        private bool _isLoadTxt = false;
        /// <summary>
        /// 仍然加载缺失项目
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsLoadTxt
        {
            get
            {
                return _isLoadTxt;
            }

            set
            {
                _isLoadTxt = value;
            }
        }
        /// <summary>
        /// 调试模式
        /// </summary>

        private bool _debugMode = false;
        [Common.IniConventionalAttributes]
        public bool DebugMode
        {
            get
            {
                return _debugMode;
            }

            set
            {
                _debugMode = value;
            }
        }
        /// <summary>
        /// 启动远程服务器
        /// </summary>

        private string _urlConfig = "http://172.17.135.210:8899";
        /// <summary>
        /// UrlConfig holds a server address as text with a built-in default. It is not validated as
        /// a URL here.
        /// </summary>
        [Common.IniConventionalAttributes]
        public string UrlConfig
        {
            get
            {
                return _urlConfig;
            }

            set
            {
                _urlConfig = value;
            }
        }
        /// <summary>
        /// 数据备份文件夹
        /// </summary>

        private string _backUpPath = "D:\\backupdata";

        /// <summary>
        /// 数据备份文件夹
        /// </summary>
        [Common.IniConventionalAttributes]
        public string BackUpPath
        {
            get { return _backUpPath; }
            set { _backUpPath = value; }
        }

        /// <summary>
        /// 数据源文件夹
        /// </summary>

        private string _backUpBar = "D:\\backUpBar";

        /// <summary>
        /// 数据源文件夹
        /// </summary>
        [Common.IniConventionalAttributes]
        public string BackUpBar
        {
            get { return _backUpBar; }
            set { _backUpBar = value; }
        }
        /// <summary>
        /// 启用数据备份
        /// </summary>
        private bool _isbackUpBar = false;

        /// <summary>
        /// 启用数据备份
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsBackUpBar
        {
            get { return _isbackUpBar; }
            set { _isbackUpBar = value; }
        }
        /// <summary>
        /// 分容备份文件夹
        /// </summary>
        private string _CapacityBackupPath = "D:\\GradingData";

        /// <summary>
        /// 分容备份文件夹
        /// </summary>
        [Common.IniConventionalAttributes]
        public string CapacityBackupPath
        {
            get
            {
                return _CapacityBackupPath;
            }

            set
            {
                _CapacityBackupPath = value;
            }
        }
        /// <summary>
        /// 化成备份文件夹
        /// </summary>
        private string _FormBackupPath = "D:\\FormationData";

        /// <summary>
        /// 化成备份文件夹
        /// </summary>
        [Common.IniConventionalAttributes]
        public string FormBackupPath
        {
            get
            {
                return _FormBackupPath;
            }

            set
            {
                _FormBackupPath = value;
            }
        }
        /// <summary>
        /// NG备份文件夹
        /// </summary>
        private string _NGBackupPath = "D:\\NGPath";

        /// <summary>
        /// NG备份文件夹
        /// </summary>
        [Common.IniConventionalAttributes]
        public string NGBackupPath
        {
            get
            {
                return _NGBackupPath;
            }

            set
            {
                _NGBackupPath = value;
            }
        }

        /// <summary>
        /// 操作员
        /// </summary>
        private string _Operator = "Operator";
        /// <summary>
        /// OperatorName wraps _Operator, another case where the public and field names differ.
        /// </summary>
        [Common.IniConventionalAttributes]
        public string OperatorName
        {
            get { return _Operator; }
            set { _Operator = value; }
        }
        /// <summary>
        /// 容量大于电压的倍数
        /// </summary>
        private string _CapMagnification = "1.2";

        /// <summary>
        /// 容量大于电压的倍数
        /// </summary>
        [Common.IniConventionalAttributes]
        public string CapMagnification
        {
            // CapMagnification is a multiplier kept as the string "1.2".
            get
            {
                return _CapMagnification;
            }

            set
            {
                _CapMagnification = value;
            }
        }
        private bool _IsNGBackupExport = false;

        /// <summary>
        /// 数据采集备份文件夹
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsNGBackupExport
        {
            get
            {
                return _IsNGBackupExport;
            }

            set
            {
                _IsNGBackupExport = value;
            }
        }
        private string _trayIDAndRetestPath = "";

        /// <summary>
        /// 托盘码和测试路径
        /// </summary>
        [Common.IniConventionalAttributes]
        public string TrayIDAndRetestPath
        {
            get
            {
                return _trayIDAndRetestPath;
            }

            set
            {
                _trayIDAndRetestPath = value;
            }
        }
        /// <summary>
        /// BackupSharePath defaults to a local drive path, even though its summary speaks of a
        /// share.
        /// </summary>
        private string _backupSharePath = "E:\\RAWDATA";

        /// <summary>
        /// 备份数据拷贝共享地址
        /// </summary>
        [Common.IniConventionalAttributes]
        public string BackupSharePath
        {
            get
            {
                return _backupSharePath;
            }

            set
            {
                _backupSharePath = value;
            }
        }
        private string _comPressTimeInterVal = "3";

        /// <summary>
        /// 预控时间
        /// </summary>
        [Common.IniConventionalAttributes]
        public string ComPressTimeInterVal
        {
            get
            {
                return _comPressTimeInterVal;
            }

            set
            {
                _comPressTimeInterVal = value;
            }
        }
        /// <summary>
        /// BisResultTimeInterVal ("60") and BisResultTimeInterVal2 ("15") are restored to those
        /// same values by CheckValid when blank. BisRequestMaxCnt ("10") gets no such fallback.
        /// </summary>
        private string _bisResultTimeInterVal = "60";

        /// <summary>
        /// BIS请求时间
        /// </summary>
        [Common.IniConventionalAttributes]
        public string BisResultTimeInterVal
        {
            get
            {
                return _bisResultTimeInterVal;
            }

            set
            {
                _bisResultTimeInterVal = value;
            }
        }
        private string _bisResultTimeInterVal2 = "15";

        /// <summary>
        /// BIS轮询时间
        /// </summary>
        [Common.IniConventionalAttributes]
        public string BisResultTimeInterVal2
        {
            get
            {
                return _bisResultTimeInterVal2;
            }

            set
            {
                _bisResultTimeInterVal2 = value;
            }
        }
        /// <summary>
        /// BisRequestMaxCnt is text. A blank value survives CheckValid.
        /// </summary>
        private string _bisRequestMaxCnt = "10";

        /// <summary>
        /// BIS请求超时上限
        /// </summary>
        [Common.IniConventionalAttributes]
        public string BisRequestMaxCnt
        {
            get
            {
                return _bisRequestMaxCnt;
            }

            set
            {
                _bisRequestMaxCnt = value;
            }
        }
        /// <summary>
        /// BisResultDispose defaults to false and is stored without side effects.
        /// </summary>
        private bool _bBisResultDispose = false;

        /// <summary>
        /// BIS结果超时后跳过开启仍可数采
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool BisResultDispose
        {
            get { return _bBisResultDispose; }
            set { _bBisResultDispose = value; }
        }
        /// <summary>
        /// BisExportTableDataCount is an int with default 100 and no range check.
        /// </summary>
        private int _nBisExportTableDataCount = 100;

        /// <summary>
        /// BIS数据表上限
        /// </summary>
        [Common.IniConventionalAttributes]
        public int BisExportTableDataCount
        {
            get { return _nBisExportTableDataCount; }
            set { _nBisExportTableDataCount = value; }
        }
        /// <summary>
        /// ExportThreadCnt is a thread count held as the string "1". Callers must parse it.
        /// </summary>
        private string _exportThreadCnt = "1";

        /// <summary>
        /// 数据导出线程数
        /// </summary>
        [Common.IniConventionalAttributes]
        public string ExportThreadCnt
        {
            get
            {
                return _exportThreadCnt;
            }

            set
            {
                _exportThreadCnt = value;
            }
        }

        /// <summary>
        /// ExportInterval defaults to 0 and is an integer, unlike ExportThreadCnt.
        /// </summary>
        private int _exportInterval = 0;

        /// <summary>
        /// 数据插入Interval
        /// </summary>
        [Common.IniConventionalAttributes]
        public int ExportInterval
        {
            get
            {
                return _exportInterval;
            }

            set
            {
                _exportInterval = value;
            }
        }

        private bool _barcodeCntDetect = false;

        /// <summary>
        /// 启用条码个数检测
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool BarcodeCntDetect
        {
            get { return _barcodeCntDetect; }
            set { _barcodeCntDetect = value; }
        }

        private bool _IsFixBeforeOnly = false;

        /// <summary>
        /// 根据液压合判定结果控制开料
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsFixBeforeOnly
        {
            get { return _IsFixBeforeOnly; }
            set { _IsFixBeforeOnly = value; }
        }

        /// <summary>
        /// MaxProtectChlCount and MaxRetestProtectChlCount both default to 0 and are not bounded
        /// here.
        /// </summary>
        private int _MaxProtectChlCount = 0;

        /// <summary>
        /// 莽撞通道保护个数
        /// </summary>
        [Common.IniConventionalAttributes]
        public int MaxProtectChlCount
        {
            get { return _MaxProtectChlCount; }
            set { _MaxProtectChlCount = value; }
        }

        private int _MaxRetestProtectChlCount = 0;

        /// <summary>
        /// 复测允许异常通道保护个数
        /// </summary>
        [Common.IniConventionalAttributes]
        public int MaxRetestProtectChlCount
        {
            get { return _MaxRetestProtectChlCount; }
            set { _MaxRetestProtectChlCount = value; }
        }

        private bool _startChlAllProtectNoExport = false;

        /// <summary>
        /// 发起过判定，全通道保护，但有通道OK启用数采
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool StartChlAllProtectNoExport
        {
            get { return _startChlAllProtectNoExport; }
            set { _startChlAllProtectNoExport = value; }
        }

        /// <summary>
        /// MinNGCountToAllNG defaults to 0. Nothing here treats 0 specially, so callers decide what
        /// a zero limit means.
        /// </summary>
        private int _MinNGCountToAllNG = 0;

        /// <summary>
        /// 出现液压合过后，电压异常等 通道数达到多少个全通道NG
        /// </summary>
        [Common.IniConventionalAttributes]
        public int MinNGCountToAllNG
        {
            get { return _MinNGCountToAllNG; }
            set { _MinNGCountToAllNG = value; }
        }

        /// <summary>
        /// 冷却风扇
        /// </summary>
        private int _coolFixCount = 0;

        /// <summary>
        /// 冷却风扇
        /// </summary>
        [Common.IniConventionalAttributes]
        public int CoolFixCount
        {
            get
            {
                return _coolFixCount;
            }

            set
            {
                _coolFixCount = value;
            }
        }
        /// <summary>
        /// 换风器
        /// </summary>
        private int _FanFixCount = 0;

        /// <summary>
        /// 换风器
        /// </summary>
        [Common.IniConventionalAttributes]
        public int FanFixCount
        {
            get
            {
                return _FanFixCount;
            }

            set
            {
                _FanFixCount = value;
            }
        }
        /// <summary>
        /// 鼓风机
        /// </summary>
        private int _BlowerCount = 0;

        /// <summary>
        /// 鼓风机
        /// </summary>
        [Common.IniConventionalAttributes]
        public int BlowerCount
        {
            get
            {
                return _BlowerCount;
            }

            set
            {
                _BlowerCount = value;
            }
        }

        /// <summary>
        /// 设置温度超出范围开启温度报警
        /// </summary>
        private bool _isTempOutofRangeSet1 = false;

        /// <summary>
        /// 设置温度超出范围开启温度报警
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsTempOutofRangeSet1
        {
            get
            {
                return _isTempOutofRangeSet1;
            }

            set
            {
                _isTempOutofRangeSet1 = value;
            }
        }

        /// <summary>
        /// 是否强制转分容
        /// </summary>
        private bool _formToCap = false;

        /// <summary>
        /// 是否强制转分容
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool FormToCap
        {
            get { return _formToCap; }
            set { _formToCap = value; }
        }

        private bool _NoPLCConnect = false;
        /// <summary>
        /// 未连接PLC
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool NoPLCConnect
        {
            get { return _NoPLCConnect; }
            set { _NoPLCConnect = value; }
        }

        private bool _PressJudg = false;
        /// <summary>
        /// 启用到点判断
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool PressJudg
        {
            get { return _PressJudg; }
            set { _PressJudg = value; }
        }

        /// <summary>
        /// The press and temperature time-out and limit strings that follow all default to empty,
        /// so callers must handle the empty case before converting.
        /// </summary>
        private string _pressTimeOutSet = "";
        /// <summary>
        /// 到点超时设置(min，默认5min)
        /// </summary>
        [Common.IniConventionalAttributes]
        public string PressTimeOutSet
        {
            get { return _pressTimeOutSet; }
            set { _pressTimeOutSet = value; }
        }

        private string _pressICMin = "";
        /// <summary>
        /// 内阻-最小值
        /// </summary>
        [Common.IniConventionalAttributes]
        public string PressICMin
        {
            get { return _pressICMin; }
            set { _pressICMin = value; }
        }

        private string _pressICMax = "";
        /// <summary>
        /// 内阻-最大值
        /// </summary>
        [Common.IniConventionalAttributes]
        public string PressICMax
        {
            get { return _pressICMax; }
            set { _pressICMax = value; }
        }

        private string _pressAGMin = "";
        /// <summary>
        /// 极差-最小值
        /// </summary>
        [Common.IniConventionalAttributes]
        public string PressAGMin
        {
            get { return _pressAGMin; }
            set { _pressAGMin = value; }
        }

        private string _pressAGMax = "";
        /// <summary>
        /// 极差-最大值
        /// </summary>
        [Common.IniConventionalAttributes]
        public string PressAGMax
        {
            get { return _pressAGMax; }
            set { _pressAGMax = value; }
        }

        private string _tempTimeOutSet = "";
        /// <summary>
        /// 到点超时设置(min，默认5min)
        /// </summary>
        [Common.IniConventionalAttributes]
        public string TempTimeOutSet
        {
            get { return _tempTimeOutSet; }
            set { _tempTimeOutSet = value; }
        }
        private string _tempICMin = "";
        /// <summary>
        /// 内阻-最小值
        /// </summary>
        [Common.IniConventionalAttributes]
        public string TempICMin
        {
            get { return _tempICMin; }
            set { _tempICMin = value; }
        }

        private string _tempICMax = "";
        /// <summary>
        /// 内阻-最大值
        /// </summary>
        [Common.IniConventionalAttributes]
        public string TempICMax
        {
            get { return _tempICMax; }
            set { _tempICMax = value; }
        }

        private string _tempAGMin = "";
        /// <summary>
        /// 极差-最小值
        /// </summary>
        [Common.IniConventionalAttributes]
        public string TempAGMin
        {
            get { return _tempAGMin; }
            set { _tempAGMin = value; }
        }

        private string _tempAGMax = "";
        /// <summary>
        /// 极差-最大值
        /// </summary>
        [Common.IniConventionalAttributes]
        public string TempAGMax
        {
            get { return _tempAGMax; }
            set { _tempAGMax = value; }
        }

        /// <summary>
        /// The MES credentials are held as plain strings with empty defaults and are saved like any
        /// other setting.
        /// </summary>
        private string _mesUserName = "";
        /// <summary>
        /// mes用户名
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesUserName
        {
            get { return _mesUserName; }
            set { _mesUserName = value; }
        }

        private string _mesPasswd = "";
        /// <summary>
        /// mes密码
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesPasswd
        {
            get { return _mesPasswd; }
            set { _mesPasswd = value; }
        }

        private string _mesSite = "";
        /// <summary>
        /// mes站点
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesSite
        {
            get { return _mesSite; }
            set { _mesSite = value; }
        }
        private string _mesOperation = "";
        /// <summary>
        /// Operation-作业-设备
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesOperation
        {
            get { return _mesOperation; }
            set { _mesOperation = value; }

        }
        private string _mesOperation2 = "";
        /// <summary>
        /// Operation-作业-托盘
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesOperation2
        {
            get { return _mesOperation2; }
            set { _mesOperation2 = value; }

        }

        /// <summary>
        /// MiPostParam and MiPostParam2 are 64-bit values with default 0, and are read and written
        /// as whole numbers.
        /// </summary>
        private long _miPostParam = 0x0;
        /// <summary>
        /// 进站上站命令标记
        /// </summary>
        [Common.IniConventionalAttributes]
        public long MiPostParam
        {
            get { return _miPostParam; }
            set { _miPostParam = value; }

        }

        private long _miPostParam2 = 0x0;
        /// <summary>
        /// 进站上站命令标记
        /// </summary>
        [Common.IniConventionalAttributes]
        public long MiPostParam2
        {
            get { return _miPostParam2; }
            set { _miPostParam2 = value; }
        }
        private string _mesOperVersion = "";
        /// <summary>
        /// 作业版本
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesOperVersion
        {
            get { return _mesOperVersion; }
            set { _mesOperVersion = value; }

        }
        private string _mesResource = "";
        /// <summary>
        /// 线体
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesResource
        {
            get { return _mesResource; }
            set { _mesResource = value; }
        }

        /// <summary>
        /// MES上报表示多段工步结束
        /// </summary>
        private string _mesFailedNC = "";

        /// <summary>
        /// MES上报表示多段工步结束
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesFailedNC
        {
            get { return _mesFailedNC; }
            set { _mesFailedNC = value; }
        }

        /// <summary>
        /// MesOverStationMode is free text with an empty default.
        /// </summary>
        private string _mesOverStationMode = "";
        /// <summary>
        /// 表示多段工步结束
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesOverStationMode
        {
            get { return _mesOverStationMode; }
            set { _mesOverStationMode = value; }
        }

        private string _workProcedureID = "1";
        /// <summary>
        /// mes 工序id
        /// </summary>
        [Common.IniConventionalAttributes]
        public string WorkProcedureID
        {
            get
            {
                return _workProcedureID;
            }

            set
            {
                _workProcedureID = value;
            }
        }
        /// <summary>
        /// DictFixtureLocation is saved by SaveSpecial as one section per key, named
        /// DictFixtureLocation_&lt;key&gt;. LoadSpecial parses the key back with Convert.ToInt32.
        /// CheckValid rebuilds it when null.
        /// </summary>
        private Dictionary<int, LocationRequestInfo> _dictFixtureLocation = new Dictionary<int, LocationRequestInfo>();

        /// <summary>
        /// 夹具定位点相关配置
        /// </summary>
        [Common.IniSpecialAttributes]
        public Dictionary<int, LocationRequestInfo> DictFixtureLocation
        {
            get { return _dictFixtureLocation; }
            set { _dictFixtureLocation = value; }
        }

        /// <summary>
        /// MesTimeout is a time-out in seconds per its summary, kept as text with an empty default.
        /// </summary>
        private string _mesTimeout = "";
        /// <summary>
        /// mes请求超时(s)
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesTimeout
        {
            get { return _mesTimeout; }
            set { _mesTimeout = value; }

        }

        private string _mesDcGroupVers = "";
        /// <summary>
        /// MES绑定EO版本
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesDcGroupVers
        {
            get
            {
                return _mesDcGroupVers;
            }

            set
            {
                _mesDcGroupVers = value;
            }
        }

        private string _mesDcGroup = "";
        [Common.IniConventionalAttributes]
        public string MesDcGroup
        {
            get
            {
                return _mesDcGroup;
            }

            set
            {
                _mesDcGroup = value;
            }
        }
        private string _mesDcGroup2 = "";
        [Common.IniConventionalAttributes]
        public string MesDcGroup2
        {
            get
            {
                return _mesDcGroup2;
            }

            set
            {
                _mesDcGroup2 = value;
            }
        }
        private string _mesUser = "";
        [Common.IniConventionalAttributes]
        public string MesUser
        {
            get
            {
                return _mesUser;
            }

            set
            {
                _mesUser = value;
            }
        }
        private string _mesUser2 = "";
        [Common.IniConventionalAttributes]
        public string MesUser2
        {
            get
            {
                return _mesUser2;
            }

            set
            {
                _mesUser2 = value;
            }
        }
        private string _mesAtivityID = "";
        /// <summary>
        /// MES活动ID
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesAtivityID
        {
            get
            {
                return _mesAtivityID;
            }

            set
            {
                _mesAtivityID = value;
            }
        }

        private string _mesControlSysID = "";
        /// <summary>
        /// MES控制系统ID
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesControlSysID
        {
            get
            {
                return _mesControlSysID;
            }

            set
            {
                _mesControlSysID = value;
            }
        }


        private string _mesLogPath = "";

        /// <summary>
        /// Mes日志路径
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesLogPath
        {
            get { return _mesLogPath; }
            set { _mesLogPath = value; }
        }


        /// <summary>
        /// IsDoubleSide defaults to true, one of the few switches in this class that starts on.
        /// </summary>
        private bool _IsDoubleSide = true;

        /// <summary>
        /// 是否双工位工装板
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsDoubleSide
        {
            get
            {
                return _IsDoubleSide;
            }

            set
            {
                _IsDoubleSide = value;
            }
        }

        /// <summary>
        /// LayerProtectCount starts at −1, which CheckValid turns into 8. A configuration that
        /// never set it therefore reads 8 after a check, while other negative values are kept.
        /// </summary>
        private int _LayerProtectCount = -1;

        /// <summary>
        /// 靠近外侧通道（不良） 保护个数
        /// </summary>
        [Common.IniConventionalAttributes]
        public int LayerProtectCount
        {
            get { return _LayerProtectCount; }
            set { _LayerProtectCount = value; }
        }

        /// <summary>
        /// FPress defaults to 4 and OpenBedWaitTime to 300. Both are stored unchecked.
        /// </summary>
        private int _FPress = 4;

        /// <summary>
        /// 进液压力
        /// </summary>
        [Common.IniConventionalAttributes]
        public int FPress
        {
            get { return _FPress; }
            set { _FPress = value; }
        }

        /// <summary>
        /// OpenBedWaitTime has no unit enforced here and no lower bound.
        /// </summary>
        private int _OpenBedWaitTime = 300;

        /// <summary>
        /// 开启空床位等待时间
        /// </summary>
        [Common.IniConventionalAttributes]
        public int OpenBedWaitTime
        {
            get { return _OpenBedWaitTime; }
            set { _OpenBedWaitTime = value; }
        }

        private bool _checkNumberSteps = false;

        /// <summary>
        /// 检测工步个数
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool anti_IsCheckNumberSteps
        {
            get { return _checkNumberSteps; }
            set { _checkNumberSteps = value; }
        }

        private bool _checkMixStart = false;

        /// <summary>
        /// 检测工步名结束位
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool CheckMixStart
        {
            get { return _checkMixStart; }
            set { _checkMixStart = value; }
        }

        /// <summary>
        /// MixStart and MixEnd are positions in the step name, described as indexes, with defaults
        /// 1 and 3. They are stored independently of each other.
        /// </summary>
        private int _nMixStart = 1;

        /// <summary>
        /// 从工步名第几位开始检测--下标
        /// </summary>
        [Common.IniConventionalAttributes]
        public int MixStart
        {
            get
            {
                return _nMixStart;
            }

            set
            {
                _nMixStart = value;
            }
        }

        /// <summary>
        /// MixEnd is separate from MixStart, so loading only one of them leaves the other at its
        /// default.
        /// </summary>
        private int _nMixEnd = 3;

        /// <summary>
        /// 从工步名到第几位结束--下标
        /// </summary>
        [Common.IniConventionalAttributes]
        public int MixEnd
        {
            get
            {
                return _nMixEnd;
            }

            set
            {
                _nMixEnd = value;
            }
        }

        private bool _IsStepFileNameStay = true;

        /// <summary>
        /// 启用命名规则保留工步
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsStepFileNameStay
        {
            get
            {
                return _IsStepFileNameStay;
            }

            set
            {
                _IsStepFileNameStay = value;
            }
        }

        /// <summary>
        /// The property name NoJudegStepDirHorL is used as it stands.
        /// </summary>
        private bool _NoJudegStepDirHorL = false;

        /// <summary>
        /// 首工步不判断正反
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool  NoJudegStepDirHorL
        {
            get
            {
                return _NoJudegStepDirHorL;
            }

            set
            {
                _NoJudegStepDirHorL = value;
            }
        }

        /// <summary>
        /// DCR线体类型
        /// </summary>
        private string _cellMode = "";

        /// <summary>
        /// DCR线体类型
        /// </summary>
        [Common.IniConventionalAttributes]
        public string CellMode
        {
            get
            {
                return _cellMode;
            }

            set
            {
                _cellMode = value;
            }
        }
        private bool _dcrUseTempCompen = true;

        [Common.IniConventionalAttributes]
        public bool DcrUseTempCompen
        {
            get
            {
                return _dcrUseTempCompen;
            }

            set
            {
                _dcrUseTempCompen = value;
            }
        }

        /// <summary>
        /// dcr使用补偿系数计算
        /// </summary>
        private string _dcrAValue = "";

        /// <summary>
        /// dcr使用补偿系数计算
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DcrAValue
        {
            // When blank, DcrAValue, DcrBValue, DcrCValue and DcrKValue get fallbacks from
            // CheckValid of "-17.42", "-0.04", "-0.203" and "-0.14", and DcrIndoorTemp gets "25".
            // DcrKValueHX4 gets no fallback.
            get
            {
                return _dcrAValue;
            }

            set
            {
                _dcrAValue = value;
            }
        }
        private string _dcrBValue = "";

        /// <summary>
        /// dcr使用补偿系数计算
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DcrBValue
        {
            get
            {
                return _dcrBValue;
            }

            set
            {
                _dcrBValue = value;
            }
        }
        private string _dcrCValue = "";

        /// <summary>
        /// dcr使用补偿系数计算
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DcrCValue
        {
            get
            {
                return _dcrCValue;
            }

            set
            {
                _dcrCValue = value;
            }
        }
        private string _dcrKValue = "";

        /// <summary>
        /// dcr使用补偿系数计算
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DcrKValue
        {
            get
            {
                return _dcrKValue;
            }

            set
            {
                _dcrKValue = value;
            }
        }
        /// <summary>
        /// DcrKValueHX4 is the one coefficient CheckValid leaves alone, so it can stay empty after
        /// a load.
        /// </summary>
        private string _dcrKValueHX4 = "";

        /// <summary>
        /// dcr使用补偿系数计算
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DcrKValueHX4
        {
            get
            {
                return _dcrKValueHX4;
            }

            set
            {
                _dcrKValueHX4 = value;
            }
        }
        private string _dcrIndoorTemp = "";

        /// <summary>
        /// DCR室内环境温度
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DcrIndoorTemp
        {
            get
            {
                return _dcrIndoorTemp;
            }

            set
            {
                _dcrIndoorTemp = value;
            }
        }
        /// <summary>
        /// 使用GEN3计算公式
        /// </summary>
        private bool _isDcrUseCalc1 = true;

        /// <summary>
        /// 使用GEN3计算公式
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsDcrUseGen3
        {
            // IsDcrUseGen3, IsDcrUseSan01 and IsDcrUseHX4 wrap _isDcrUseCalc1 to _isDcrUseCalc3
            // and all default to true. Nothing here makes them mutually exclusive.
            get
            {
                return _isDcrUseCalc1;
            }

            set
            {
                _isDcrUseCalc1 = value;
            }
        }

        /// <summary>
        /// 使用san01计算公式
        /// </summary>
        private bool _isDcrUseCalc2 = true;

        /// <summary>
        /// 使用san01计算公式
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsDcrUseSan01
        {
            get
            {
                return _isDcrUseCalc2;
            }

            set
            {
                _isDcrUseCalc2 = value;
            }
        }

        /// <summary>
        /// 使用Ia4计算公式
        /// </summary>
        private bool _isDcrUseCalc3 = true;

        /// <summary>
        /// 使用Ia4计算公式
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsDcrUseHX4
        {
            get
            {
                return _isDcrUseCalc3;
            }

            set
            {
                _isDcrUseCalc3 = value;
            }
        }

        /// <summary>
        /// The DCR condition objects that follow are saved and loaded through SaveSpecial and
        /// LoadSpecial, one section per property. CheckValid rebuilds DcrV1, DcrV2, DcrI1, DcrI2,
        /// DcrInput and the Chg* set when null, but not DcrV3, DcrV4, DcrI3 or DcrI4.
        /// </summary>
        private SysSet.DcrCndParam _dcrV1 = new SysSet.DcrCndParam();

        /// <summary>
        /// 初始电压
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.DcrCndParam DcrV1
        {
            get
            {
                return _dcrV1;
            }

            set
            {
                _dcrV1 = value;
            }
        }

        /// <summary>
        /// 充电电压
        /// </summary>
        private SysSet.DcrCndParam _dcrV2 = new SysSet.DcrCndParam();
        /// <summary>
        /// 充电电压
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.DcrCndParam DcrV2
        {
            get
            {
                return _dcrV2;
            }

            set
            {
                _dcrV2 = value;
            }
        }

        /// <summary>
        /// 初始电流
        /// </summary>
        private SysSet.DcrCndParam _dcrI1 = new SysSet.DcrCndParam();
        /// <summary>
        /// 初始电流
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.DcrCndParam DcrI1
        {
            get
            {
                return _dcrI1;
            }

            set
            {
                _dcrI1 = value;
            }
        }

        /// <summary>
        /// 充电电流
        /// </summary>
        private SysSet.DcrCndParam _dcrI2 = new SysSet.DcrCndParam();
        /// <summary>
        /// 充电电流
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.DcrCndParam DcrI2
        {
            get
            {
                return _dcrI2;
            }

            set
            {
                _dcrI2 = value;
            }
        }

        /// <summary>
        /// 输入条件
        /// </summary>
        private SysSet.DcrCndParam _dcrinput = new SysSet.DcrCndParam();

        /// <summary>
        /// 输入条件
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.DcrCndParam DcrInput
        {
            get
            {
                return _dcrinput;
            }

            set
            {
                _dcrinput = value;
            }
        }

        //---------------------------------换电压步骤
        private SysSet.DcrCndParam _ChgdcrV1 = new SysSet.DcrCndParam();

        /// <summary>
        /// 初始电压
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.DcrCndParam ChgDcrV1
        {
            get
            {
                return _ChgdcrV1;
            }

            set
            {
                _ChgdcrV1 = value;
            }
        }
        /// <summary>
        /// 充电电压
        /// </summary>
        private SysSet.DcrCndParam _ChgdcrV2 = new SysSet.DcrCndParam();
        /// <summary>
        /// 充电电压
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.DcrCndParam ChgDcrV2
        {
            get
            {
                return _ChgdcrV2;
            }

            set
            {
                _ChgdcrV2 = value;
            }
        }

        /// <summary>
        /// 初始电流
        /// </summary>
        private SysSet.DcrCndParam _ChgdcrI1 = new SysSet.DcrCndParam();
        /// <summary>
        /// 初始电流
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.DcrCndParam ChgDcrI1
        {
            get
            {
                return _ChgdcrI1;
            }

            set
            {
                _ChgdcrI1 = value;
            }
        }

        /// <summary>
        /// 充电电流
        /// </summary>
        private SysSet.DcrCndParam _ChgdcrI2 = new SysSet.DcrCndParam();
        /// <summary>
        /// 充电电流
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.DcrCndParam ChgDcrI2
        {
            get
            {
                return _ChgdcrI2;
            }

            set
            {
                _ChgdcrI2 = value;
            }
        }

        /// <summary>
        /// 输入条件
        /// </summary>
        private SysSet.DcrCndParam _Chgdcrinput = new SysSet.DcrCndParam();

        /// <summary>
        /// 输入条件
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.DcrCndParam Chgdcrinput
        {
            get
            {
                return _Chgdcrinput;
            }

            set
            {
                _Chgdcrinput = value;
            }
        }
        //-----------------------------
        private int _dcrselectmode = 0;
        [Common.IniConventionalAttributes]
        public int DcrSelectMode
        {
            get
            {
                return _dcrselectmode;
            }

            set
            {
                _dcrselectmode = value;
            }
        }

        /// <summary>
        /// DcrV3 to DcrI4 start as new objects. They have no null repair in CheckValid, so a null
        /// assigned later stays null.
        /// </summary>
        private SysSet.DcrCndParam _dcrV3 = new SysSet.DcrCndParam();

        /// <summary>
        /// DCR操作5
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.DcrCndParam DcrV3
        {
            get { return _dcrV3; }
            set { _dcrV3 = value; }
        }
        private SysSet.DcrCndParam _dcrV4 = new SysSet.DcrCndParam();

        /// <summary>
        /// DCR操作6
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.DcrCndParam DcrV4
        {
            get { return _dcrV4; }
            set { _dcrV4 = value; }
        }
        private SysSet.DcrCndParam _dcrI3 = new SysSet.DcrCndParam();

        /// <summary>
        /// DCR放电校正1
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.DcrCndParam DcrI3
        {
            get { return _dcrI3; }
            set { _dcrI3 = value; }
        }
        private SysSet.DcrCndParam _dcrI4 = new SysSet.DcrCndParam();

        /// <summary>
        /// DCR放电校正2
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.DcrCndParam DcrI4
        {
            get { return _dcrI4; }
            set { _dcrI4 = value; }
        }

        /// <summary>
        /// DcrPutI1Value and DcrPutI2Value are doubles with default 0.
        /// </summary>
        private double _dcrPutI1Value = 0;

        /// <summary>
        /// 放电电阻1的值
        /// </summary>
        [Common.IniConventionalAttributes]
        public double DcrPutI1Value
        {
            get { return _dcrPutI1Value; }
            set { _dcrPutI1Value = value; }
        }
        private double _dcrPutI2Value = 0;

        /// <summary>
        /// 放电电阻2的值
        /// </summary>
        [Common.IniConventionalAttributes]
        public double DcrPutI2Value
        {
            get { return _dcrPutI2Value; }
            set { _dcrPutI2Value = value; }
        }

        /// <summary>
        /// DCR需要输入10ms开始计算的电压容量 大于此容量
        /// </summary>
        private string _DcrCCap = "60";

        /// <summary>
        /// DCR需要输入10ms开始计算的电压容量 大于此容量
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DcrCCap
        {
            // DcrCCap and DcrLowerLimit both default to "60", as text.
            get
            {
                return _DcrCCap;
            }

            set
            {
                _DcrCCap = value;
            }
        }
        /// <summary>
        /// DCR需要输入10ms开始计算的电压容量最低值,小于此容量
        /// </summary>
        private string _DcrLowerLimit = "60";

        /// <summary>
        /// DCR需要输入10ms开始计算的电压容量 小于此容量
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DcrLowerLimit
        {
            get
            {
                return _DcrLowerLimit;
            }

            set
            {
                _DcrLowerLimit = value;
            }
        }
        /// <summary>
        /// DCRBarCode is a text setting with a fixed default.
        /// </summary>
        private string _DCRBarCode = "123456";

        /// <summary>
        /// DCR条码
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DCRBarCode
        {
            get
            {
                return _DCRBarCode;
            }

            set
            {
                _DCRBarCode = value;
            }
        }
        /// <summary>
        /// Temp ("25") and TempCompensat ("0.028") are the DCR compensation base and increment,
        /// kept as strings.
        /// </summary>
        private string _Temp = "25";

        /// <summary>
        /// DCR补偿基准温度
        /// </summary>
        [Common.IniConventionalAttributes]
        public string Temp
        {
            get
            {
                return _Temp;
            }

            set
            {
                _Temp = value;
            }
        }
        /// <summary>
        /// TempCompensat is text, so its decimal separator is not fixed here. Parsing, and its
        /// culture, is up to the reader.
        /// </summary>
        private string _TempCompensat = "0.028";

        /// <summary>
        /// DCR补偿增量系数
        /// </summary>
        [Common.IniConventionalAttributes]
        public string TempCompensat
        {
            get
            {
                return _TempCompensat;
            }

            set
            {
                _TempCompensat = value;
            }
        }
        /// <summary>
        /// DCR工步1（充电电压）的时间
        /// </summary>
        private string _dcrStepV1 = "1";

        /// <summary>
        /// DCR判定系统-电压1-端电压
        /// </summary>
        private bool _radionLastV1 = true;

        /// <summary>
        /// DCR工步2（端电压）的时间
        /// </summary>
        private string _dcrStepV2 = "1";

        /// <summary>
        /// DCR判定系统-电压2-端电压
        /// </summary>
        private bool _radionLastV2 = true;

        /// <summary>
        /// DCR工步3的时间（1档最后时间）
        /// </summary>
        private string _dcrStepCurrent = "";

        /// <summary>
        /// DCR判定系统-1档-端电压
        /// </summary>
        private bool _radionLastCurrent = true;

        /// <summary>
        /// DCR工步4的时间（3档最后时间）
        /// </summary>
        private string _dcrStepCurrent2 = "";

        /// <summary>
        /// DCR判定系统-3档-端电压
        /// </summary>
        private bool _radionLastCurrent2 = true;

        /// <summary>
        /// _SaveDCRFinished defaults to false. It is the first setting after the private DCR step
        /// fields, which have no properties of their own.
        /// </summary>
        private bool _SaveDCRFinished = false;

        /// <summary>
        /// 未提交数据是否上传
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool SaveDCRFinished
        {
            get
            {
                return _SaveDCRFinished;
            }

            set
            {
                _SaveDCRFinished = value;
            }
        }

        /// <summary>
        /// IsFixAfter defaults to true.
        /// </summary>
        private bool _IsFixAfter = true;

        /// <summary>
        /// 判空是否到下一步，是否开料后再执行命令
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsFixAfter
        {
            get
            {
                return _IsFixAfter;
            }

            set
            {
                _IsFixAfter = value;
            }
        }
        /// <summary>
        /// _supcapinput has no access modifier, so it is private. CheckValid replaces it with a new
        /// object when null.
        /// </summary>
        SysSet.SupCapCndParam _supcapinput = new SysSet.SupCapCndParam();

        /// <summary>
        /// 超级电容容量判定是否使用参数
        /// </summary>
        [Common.IniSpecialAttributes]
        public SysSet.SupCapCndParam SupCapInput
        {
            get
            {
                return _supcapinput;
            }

            set
            {
                _supcapinput = value;
            }
        }

        /// <summary>
        /// The colour arrays are length 4 (SetStartColor) and 5 (SetBeginColor). CheckValid
        /// recreates an array at those lengths only when it is null, so a loaded array of another
        /// length is kept.
        /// </summary>
        private Color[] _setstartcolor = new Color[4];

        /// <summary>
        /// 通道状态 通道开始设置
        /// </summary>
        [Common.IniConventionalAttributes]
        public Color[] SetStartColor
        {
            get
            {
                return _setstartcolor;
            }

            set
            {
                _setstartcolor = value;
            }
        }

        /// <summary>
        /// SetBeginColor holds one more entry than SetStartColor. Callers indexing either must
        /// respect its own length.
        /// </summary>
        private Color[] _setbegincolor = new Color[5];

        /// <summary>
        /// 通道状态 开始计时设置
        /// </summary>
        [Common.IniConventionalAttributes]
        public Color[] SetBeginColor
        {
            get
            {
                return _setbegincolor;
            }

            set
            {
                _setbegincolor = value;
            }
        }
        /// <summary>
        /// KbTestReslut is saved as one section per element, named KbTestReslut_0, KbTestReslut_1
        /// and so on. LoadSpecial appends each loaded element to the list.
        /// </summary>
        private List<SysSet.UploadData> _kbtestreslut = new List<SysSet.UploadData>();

        /// <summary>
        /// 开班首件检验数据提交信息
        /// </summary>
        [Common.IniSpecialAttributes]
        public List<SysSet.UploadData> KbTestReslut
        {
            get { return _kbtestreslut; }
            set { _kbtestreslut = value; }
        }

        /// <summary>
        /// 是否开启开班首件检验
        /// </summary>
        private bool _kbTeststart = false;

        /// <summary>
        /// 是否开启开班首件检验
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool KbTeststart
        {
            get
            {
                return _kbTeststart;
            }

            set
            {
                _kbTeststart = value;
            }
        }

        /// <summary>
        /// TrayID is a single text value with an empty default.
        /// </summary>
        private string _trayID = "";

        /// <summary>
        /// 托盘码
        /// </summary>
        [Common.IniConventionalAttributes]
        public string TrayID
        {
            get
            {
                return _trayID;
            }

            set
            {
                _trayID = value;
            }
        }

        private bool _keepBarcode = false;

        /// <summary>
        /// 是否保留从条码流程
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool KeepBarcode
        {
            get
            {
                return _keepBarcode;
            }

            set
            {
                _keepBarcode = value;
            }
        }

        //新增条码与工步匹配的配置
        private bool _MatchBarcodeAndStepName = false;

        /// <summary>
        /// 是否启用条码与工步匹配的配置
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool MatchBarcodeAndStepName
        {
            get
            {
                return _MatchBarcodeAndStepName;
            }

            set
            {
                _MatchBarcodeAndStepName = value;
            }
        }

        /// <summary>
        /// MatchStartPos defaults to 1, and CheckValid resets zero or negative values to 1.
        /// MatchEndPos, default 3, has no such check.
        /// </summary>
        private int _MatchStartPos = 1;

        /// <summary>
        /// 匹配的起始位
        /// </summary>
        [Common.IniConventionalAttributes]
        public int MatchStartPos
        {
            get
            {
                return _MatchStartPos;
            }

            set
            {
                _MatchStartPos = value;
            }
        }

        /// <summary>
        /// MatchEndPos is not compared with MatchStartPos anywhere here.
        /// </summary>
        private int _MatchEndtPos = 3;

        /// <summary>
        /// 匹配的结束位
        /// </summary>
        [Common.IniConventionalAttributes]
        public int MatchEndPos
        {
            get
            {
                return _MatchEndtPos;
            }

            set
            {
                _MatchEndtPos = value;
            }
        }

        private bool _IsL48 = false;

        /// <summary>
        /// 执行机械工艺带L48
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsL48
        {
            get
            {
                return _IsL48;
            }

            set
            {
                _IsL48 = value;
            }
        }

        /// <summary>
        /// 开启超时铃音准备报警
        /// </summary>
        private bool _IsTimeoutRing = false;

        /// <summary>
        /// 开启超时铃音准备报警
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsTimeoutRing
        {
            get
            {
                return _IsTimeoutRing;
            }

            set
            {
                _IsTimeoutRing = value;
            }
        }

        /// <summary>
        /// CheckLocateDelay ("20") and CheckMaxTimeOut ("60") are kept as strings.
        /// </summary>
        private string _checkLocateDelay = "20";
        /// <summary>
        /// 检测定位延时
        /// </summary>
        [Common.IniConventionalAttributes]
        public string CheckLocateDelay
        {
            get
            {
                return _checkLocateDelay;
            }

            set
            {
                _checkLocateDelay = value;
            }
        }
        private string _checkMaxTimeOut = "60";
        /// <summary>
        /// 检测最大定位时间
        /// </summary>
        [Common.IniConventionalAttributes]
        public string CheckMaxTimeOut
        {
            get
            {
                return _checkMaxTimeOut;
            }

            set
            {
                _checkMaxTimeOut = value;
            }
        }
        private bool _isStartWithMultiStepWcs = false;
        /// <summary>
        /// 执行带多步工步命令
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsStartWithMultiStepWcs
        {
            get
            {
                return _isStartWithMultiStepWcs;
            }

            set
            {
                _isStartWithMultiStepWcs = value;
            }
        }
        private bool _isjudgeCapStart = false;
        /// <summary>
        /// 执行分容增加OCV命令
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsjudgeCapStart
        {
            get
            {
                return _isjudgeCapStart;
            }

            set
            {
                _isjudgeCapStart = value;
            }
        }

        /// <summary>
        /// The OCV settings StrOcvValue ("10"), StrOcvValueJudg ("5") and StrOcvTime ("1") are text
        /// and are not parsed here.
        /// </summary>
        private string _strOcvValue = "10";

        /// <summary>
        /// OCV电压设置
        /// </summary>
        [Common.IniConventionalAttributes]
        public string StrOcvValue
        {
            get
            {
                return _strOcvValue;
            }

            set
            {
                _strOcvValue = value;
            }
        }

        private string _strOcvValueJudg = "5";

        /// <summary>
        /// 判定OCV电压设置
        /// </summary>
        [Common.IniConventionalAttributes]
        public string StrOcvValueJudg
        {
            get
            {
                return _strOcvValueJudg;
            }

            set
            {
                _strOcvValueJudg = value;
            }
        }

        private string _strOcvTime = "1";

        /// <summary>
        /// OCV设置时间
        /// </summary>
        [Common.IniConventionalAttributes]
        public string StrOcvTime
        {
            get
            {
                return _strOcvTime;
            }

            set
            {
                _strOcvTime = value;
            }
        }
        /// <summary>
        /// _multiStepTempletPath has no initializer, so MultiStepTempletPath is null until set or
        /// loaded.
        /// </summary>
        private string _multiStepTempletPath;
        /// <summary>
        /// 多工步模板路径
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MultiStepTempletPath
        {
            get
            {
                return _multiStepTempletPath;
            }

            set
            {
                _multiStepTempletPath = value;
            }
        }


        private bool _isMultiStepCustom = false;
        /// <summary>
        /// 自定义多工步命令
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsMultiStepCustom
        {
            get
            {
                return _isMultiStepCustom;
            }
            set
            {
                _isMultiStepCustom = value;
            }
        }

        private string _resource1 = "";
        /// <summary>
        /// ICF资源1
        /// </summary>
        [Common.IniConventionalAttributes]
        public string Resource1
        {
            get
            {
                return _resource1;
            }

            set
            {
                _resource1 = value;
            }
        }

        private string _resource2 = "";
        /// <summary>
        /// ICF资源2
        /// </summary>
        [Common.IniConventionalAttributes]
        public string Resource2
        {
            get
            {
                return _resource2;
            }

            set
            {
                _resource2 = value;
            }
        }

        private string _resource3 = "";
        /// <summary>
        /// ICF资源3
        /// </summary>
        [Common.IniConventionalAttributes]
        public string Resource3
        {
            get
            {
                return _resource3;
            }

            set
            {
                _resource3 = value;
            }
        }

        /// <summary>
        /// MesRetryTimes defaults to 0 and is an unbounded integer.
        /// </summary>
        private int _mesRetryTimes = 0;

        /// <summary>
        /// MES纠错次数
        /// </summary>
        [Common.IniConventionalAttributes]
        public int MesRetryTimes
        {
            get
            {
                return _mesRetryTimes;
            }
            set
            {
                _mesRetryTimes = value;
            }
        }

        /// <summary>
        /// DicTrayCode maps fixture numbers to tray codes. CheckValid replaces null with an empty
        /// dictionary.
        /// </summary>
        private Dictionary<int, string> _dicTrayCode = new Dictionary<int, string>();
        /// <summary>
        /// 夹具托盘码
        /// </summary>
        [Common.IniConventionalAttributes]
        public Dictionary<int, string> DicTrayCode
        {
            get
            {
                return _dicTrayCode;
            }

            set
            {
                _dicTrayCode = value;
            }
        }

        /// <summary>
        /// 校准文件路径
        /// </summary>
        private string _caliPath = @"D:\Program Files (x86)\BRAMEDOR\NwCal7.6.0\NwCal.exe";

        /// <summary>
        /// CaliPath defaults to a built-in executable path, which CheckValid restores whenever the
        /// loaded value is blank.
        /// </summary>
        [Common.IniConventionalAttributes]
        public string CaliPath
        {
            get
            {
                return _caliPath;
            }
            set
            {
                _caliPath = value;
            }
        }
        /// <summary>
        /// MesURL defaults to empty and has no fallback.
        /// </summary>
        private string _mesURL = "";

        /// <summary>
        /// 本地URL服务器
        /// </summary>
        [Common.IniConventionalAttributes]
        public string MesURL
        {
            get { return _mesURL; }
            set { _mesURL = value; }
        }


        /// <summary>
        /// 自选慢充MES路径
        /// </summary>
        [Common.IniConventionalAttributes]
        public Dictionary<string, string> DirSelectMesUrl
        {
            // DirSelectMesUrl starts null. InitDirSelectMesUrl creates it and fills it once from
            // AutoLine.GetInitMesUrl if it is still empty.
            get; set;
        }

        /// <summary>
        /// 存储地区MES前缀路径
        /// </summary>
        [Common.IniNotProcessedAttributes]
        public Dictionary<string, string> DirRegionMesUrlregionUrlPrefix
        {
            // DirRegionMesUrlregionUrlPrefix is not processed and has no initializer, so it stays
            // null unless assigned.
            get; set;
        }

        /// <summary>
        /// 存储地区MES前缀路径当前选择的MES路径
        /// </summary>
        [Common.IniSpecialAttributes]
        public Dictionary<string, RegionalMes> DirRegionMesUrlregionUrlPrefixNow
        {
            // DirRegionMesUrlregionUrlPrefixNow is saved by SaveSpecial as one RegionalMes section
            // per key. LoadSpecial restores the string key from the section name.
            get; set;
        }

        /// <summary>
        /// 存储地区详细MES路径
        /// </summary>
        [Common.IniNotProcessedAttributes]
        public Dictionary<string, Dictionary<string, string>> DirRegionMesUrlregionUrlDetailed
        {
            // DirRegionMesUrlregionUrlDetailed is not processed and starts null, like the prefix
            // table.
            get; set;
        }

        /// <summary>
        /// 存储地区详细MES路径当前选择的MES路径
        /// </summary>
        [Common.IniSpecialAttributes]
        public Dictionary<string, RegionalMes> DirRegionMesUrlregionUrlDetailedNow
        {
            // DirRegionMesUrlregionUrlDetailedNow uses the same per-key section scheme as the
            // prefix table above, under its own property name.
            get; set;
        }

        /// <summary>
        /// 地区MES通道选择，初始地区选择根据当前机型区分
        /// </summary>
        [IniConventionalAttributes]
        public MesUrlConfigType selectMesUrlConfigType { get; set; } = MesUrlConfigType.urlDetailed;

        /// <summary>
        /// DicBarcodeMap and DicRealChlMap are auto-properties with no initializer, so they are
        /// null until loaded or assigned.
        /// </summary>
        [Common.IniConventionalAttributes]
        public Dictionary<int, int> DicBarcodeMap { get; set; }

        [Common.IniConventionalAttributes]
        public Dictionary<int, int> DicRealChlMap { get; set; }

        /// <summary>
        /// This backing field is public, so bPasswordEncryptedDisplay can be bypassed by writing
        /// the field directly.
        /// </summary>
        public bool _bPasswordEncryptedDisplay = false;

        /// <summary>
        /// 产品模式设置密码加密显示
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool bPasswordEncryptedDisplay
        {
            get { return _bPasswordEncryptedDisplay; }
            set { _bPasswordEncryptedDisplay = value; }
        }

        /// <summary>
        /// TotalLock, NgTotalCount and the two total-product counters are stored values only, with
        /// no relation enforced between them.
        /// </summary>
        private bool _totalLock = false;

        /// <summary>
        /// 不良品项目达到上限
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool TotalLock
        {
            get { return _totalLock; }
            set { _totalLock = value; }
        }

        private int _ngTotalCount = 0;

        /// <summary>
        /// 不良品项目设置数量
        /// </summary>
        [Common.IniConventionalAttributes]
        public int NgTotalCount
        {
            get { return _ngTotalCount; }
            set { _ngTotalCount = value; }
        }

        private int _totalProductNumbel = 0;

        /// <summary>
        /// 正常品项目生产数量
        /// </summary>
        [Common.IniConventionalAttributes]
        public int TotalProductNumbel
        {
            get { return _totalProductNumbel; }
            set { _totalProductNumbel = value; }
        }

        private int _totalProductNumbel2 = 0;

        /// <summary>
        /// 正常品项目生产设置数量
        /// </summary>
        [Common.IniConventionalAttributes]
        public int TotalProductNumbel2
        {
            get { return _totalProductNumbel2; }
            set { _totalProductNumbel2 = value; }
        }
        private bool _isUseDcirOffset = false;

        /// <summary>
        /// Dcir是否启用抓取电源数据
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsUseDcirOffset
        {
            get
            {
                return _isUseDcirOffset;
            }

            set
            {
                _isUseDcirOffset = value;
            }
        }

        private string _OffsetFilePath = string.Empty;

        /// <summary>
        /// DCR电源主路径
        /// </summary>
        [Common.IniConventionalAttributes]
        public string OffsetFilePath
        {
            get
            {
                return _OffsetFilePath;
            }

            set
            {
                _OffsetFilePath = value;
            }
        }
        private bool _OffsetMatchesBarcode = false;

        /// <summary>
        /// DCR电源是否通过AA条码匹配
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool OffsetMatchesBarcode
        {
            get
            {
                return _OffsetMatchesBarcode;
            }

            set
            {
                _OffsetMatchesBarcode = value;
            }
        }

        /// <summary>
        /// OffsetMatchesNumber defaults to 5. Per its summary it is the number of leading readings
        /// to discard; no range is enforced here.
        /// </summary>
        private int _OffsetMatchesNumber = 5;

        /// <summary>
        /// DCR电源获取前20~25台偏差较大，所以需要放弃这些数据
        /// </summary>
        [Common.IniConventionalAttributes]
        public int OffsetMatchesNumber
        {
            get
            {
                return _OffsetMatchesNumber;
            }

            set
            {
                _OffsetMatchesNumber = value;
            }
        }

        private string _OffsetFileChange = string.Empty;

        /// <summary>
        /// DCR电源偏移校正文件
        /// </summary>
        [Common.IniConventionalAttributes]
        public string OffsetFileChange
        {
            get
            {
                return _OffsetFileChange;
            }

            set
            {
                _OffsetFileChange = value;
            }
        }

        /// <summary>
        /// 电源从Bis数据取最后20行数据并转置处理
        /// </summary>
        private bool _IsLastRow = false;

        [Common.IniConventionalAttributes]
        public bool IsLastRow
        {
            get
            {
                return _IsLastRow;
            }

            set
            {
                _IsLastRow = value;
            }
        }

        /// <summary>
        /// DicStartInfo is tagged with the JSON-serialize attribute instead of the conventional or
        /// special ones.
        /// </summary>
        private Dictionary<int, StartInfo> _dicStartInfo = new Dictionary<int, StartInfo>();

        /// <summary>
        /// 启动状态保存
        /// </summary>
        [Common.IniJsonSerializeAttributes]
        public Dictionary<int, StartInfo> DicStartInfo
        {
            get
            {
                return _dicStartInfo;
            }

            set
            {
                _dicStartInfo = value;
            }
        }

        private bool _IsExportdetailedData = false;

        /// <summary>
        /// 复测启动备份DCRSN
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsExportdetailedData
        {
            get
            {
                return _IsExportdetailedData;
            }

            set
            {
                _IsExportdetailedData = value;
            }
        }

        /// <summary>
        /// StrMachineType ("ACT") and StrMachineNum ("01") are text, so leading zeros in the number
        /// are kept.
        /// </summary>
        private string _strMachineType = "ACT";

        /// <summary>
        /// 设备类型
        /// </summary>
        [Common.IniConventionalAttributes]
        public string StrMachineType
        {
            get
            {
                return _strMachineType;
            }

            set
            {
                _strMachineType = value;
            }
        }

        private string _strMachineNum = "01";

        /// <summary>
        /// 设备编号
        /// </summary>
        [Common.IniConventionalAttributes]
        public string StrMachineNum
        {
            get
            {
                return _strMachineNum;
            }

            set
            {
                _strMachineNum = value;
            }
        }

        /// <summary>
        /// 锁定通道全部采集间隔
        /// </summary>
        [Common.IniConventionalAttributes]
        public int lecds_SamplingFrequency { get; set; } = 1;

        /// <summary>
        /// 存储路径
        /// </summary>
        [Common.IniConventionalAttributes]
        public string lecds_StoreDirectory { get; set; } = @"D://锁定压合通道数据采样";

        /// <summary>
        /// 文件隔几天保存
        /// </summary>
        [Common.IniConventionalAttributes]
        public int lecds_FileIntervalDays { get; set; } = 1;

        /// <summary>
        /// 脱开后电压采集周期
        /// </summary>
        [Common.IniConventionalAttributes]
        public int DisengageSampleFrequency { get; set; } = 1;

        /// <summary>
        /// 采集数据存储位置
        /// </summary>
        [Common.IniConventionalAttributes]
        public string DisengageSampleDir { get; set; } = @"D://脱开后通道数据采样";

        /// <summary>
        /// 生成CSV间隔天数
        /// </summary>
        [Common.IniConventionalAttributes]
        public int DisengageSampleCreateFileInterval { get; set; } = 1;

        /// <summary>
        /// 锁定、错误通道后续采集是否允许使用定位压合
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool LockEnabledchlDataSampleNip { get; set; }

        /// <summary>
        /// 冷却时间大于设定值报警通道停机采集是否允许使用真空
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsWallNoAllowOperaVacuum { get; set; }
        /// <summary>
        /// 气密性通道数据提交后，数采是否允许使用真空
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsLeakNoAllowOperaVacuum { get; set; }

        /// <summary>
        /// 脱开后显示通道数据监控
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsDisengageSample { get; set; }

        /// <summary>
        /// 锁定数据存放模式
        /// </summary>
        [Common.IniConventionalAttributes]
        public AutoLineConfigEnum.AdvancedProtectionParamPath advProparamSetectPath { get; set; }

        /// <summary>
        /// 指定文件路径
        /// </summary>
        [Common.IniConventionalAttributes]
        public string stradvProparamSpecifiedPath { get; set; }

        /// <summary>
        /// 是否在提交完后再赋值为true 
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool IsSendResult { get; set; } = false;


        /// <summary>
        /// LineStatusChangeInterval defaults to "5" as text.
        /// </summary>
        private string _lineStatusChangeInterval = "5";

        /// <summary>
        /// 时间间隔判定产线状态切换
        /// </summary>
        [Common.IniConventionalAttributes]
        public string LineStatusChangeInterval
        {
            get
            {
                return _lineStatusChangeInterval;
            }

            set
            {
                _lineStatusChangeInterval = value;
            }
        }
        [Common.IniConventionalAttributes]
        public bool IsManualEntryStepPath { get; set; }

        /// <summary>
        /// 没取到工步时将工步名更改为传入的工步名可选
        /// </summary>
        [Common.IniConventionalAttributes]
        public string strMLNetworkAddr { get; set; }

        private bool _bManualChkRetest = false;

        /// <summary>
        /// 手动输入条码
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool bManualChkRetest
        {
            get
            {
                return _bManualChkRetest;
            }

            set
            {
                _bManualChkRetest = value;
            }
        }

        private bool _bManualchkLength = false;

        /// <summary>
        /// 选中一个通道，对通道指定条码
        /// </summary>
        [Common.IniConventionalAttributes]
        public bool bManualchkLength
        {
            get
            {
                return _bManualchkLength;
            }

            set
            {
                _bManualchkLength = value;
            }
        }

        /// <summary>
        /// strManualtxtLength is a length held as the string "1".
        /// </summary>
        private string _strManualtxtLength = "1";

        [Common.IniConventionalAttributes]
        public string strManualtxtLength
        {
            get
            {
                return _strManualtxtLength;
            }

            set
            {
                _strManualtxtLength = value;
            }
        }

        /// <summary>
        /// nManualSliderFormSize defaults to 100, and CheckValid resets zero or negative values to
        /// 100.
        /// </summary>
        private int _nManualSliderFormSize = 100;

        [Common.IniConventionalAttributes]
        public int nManualSliderFormSize
        {
            get { return _nManualSliderFormSize; }
            set { _nManualSliderFormSize = value; }
        }

        /// <summary>
        /// BTSjudg maps each judgement type to an array of strings. CheckValid replaces a null
        /// table with an empty one.
        /// </summary>
        private Dictionary<BTSJudgOKNG.type, string[]> _btsjudg = new Dictionary<BTSJudgOKNG.type, string[]>();

        [IniConventionalAttributes]
        public Dictionary<BTSJudgOKNG.type, string[]> BTSjudg
        {
            get
            {
                return _btsjudg;
            }

            set
            {
                _btsjudg = value;
            }
        }

        /// <summary>
        /// DCRjudg has no null repair in CheckValid, unlike BTSjudg.
        /// </summary>
        private Dictionary<int, string[]> _dcrjudg = new Dictionary<int, string[]>();

        /// <summary>
        /// DCR判定
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, string[]> DCRjudg
        {
            get
            {
                return _dcrjudg;
            }

            set
            {
                _dcrjudg = value;
            }
        }
        /// <summary>
        /// These private text codes for the seven judgement results, "0" to "6", have no property.
        /// CheckValid restores blank ones and parses them into _dicJudgResults only when that
        /// dictionary is empty.
        /// </summary>
        private string _strBarNoData = "0";
        private string _strBarOK = "1";
        private string _strBarEndVolNG = "2";
        private string _strBarEndCapNG = "3";
        private string _strBarEndStepNG = "4";
        private string _strBarEndEngNG = "5";
        private string _strBarEndCapcityNG = "6";
        /// <summary>
        /// _dicJudgResults backs DicJudgResults. CheckValid rebuilds it when null and fills it from
        /// the codes above when it has no entries.
        /// </summary>
        private Dictionary<BTSJudgOKNGResult.type, int> _dicJudgResults = new Dictionary<BTSJudgOKNGResult.type, int>();

        /// <summary>
        /// BTS数据判定编码
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<BTSJudgOKNGResult.type, int> DicJudgResults
        {
            get
            {
                return _dicJudgResults;
            }

            set
            {
                _dicJudgResults = value;
            }
        }
        private bool _bIsBTSjudgeBar = false;

        /// <summary>
        /// 是否启用条码内码与数据文件一一对应
        /// </summary>
        [IniConventionalAttributes]
        public bool bIsBTSjudgeBar
        {
            get { return _bIsBTSjudgeBar; }
            set { _bIsBTSjudgeBar = value; }
        }

        private bool _IsFixDisable = false;

        /// <summary>
        /// 是否开启程序开始判定夹具状态，通道敏感禁用
        /// </summary>
        [IniConventionalAttributes]
        public bool IsFixDisable
        {
            get
            {
                return _IsFixDisable;
            }
            set
            {
                _IsFixDisable = value;
            }
        }

        /// <summary>
        /// DicFixDisable maps fixture numbers to a disabled flag. It starts empty and CheckValid
        /// does not rebuild it.
        /// </summary>
        private Dictionary<int, bool> _DicFixDisable = new Dictionary<int, bool>();

        /// <summary>
        /// 夹具禁用状态监测
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, bool> DicFixDisable
        {
            get { return _DicFixDisable; }
            set { _DicFixDisable = value; }
        }

        /// <summary>
        /// The block-up and leak-rate strings that follow have no initializer, so they are null
        /// until loaded or set, unlike the string.Empty defaults used for the slight and vacuum
        /// limits further on.
        /// </summary>
        private string _blockUpValue;

        [IniConventionalAttributes]
        public string BlockUpValue
        {
            get { return _blockUpValue; }
            set { _blockUpValue = value; }
        }

        private string _blockUpTime;

        [IniConventionalAttributes]
        public string BlockUpTime
        {
            get { return _blockUpTime; }
            set { _blockUpTime = value; }
        }

        private string _blockUpSteadyTime;

        [IniConventionalAttributes]
        public string BlockUpSteadyTime
        {
            get { return _blockUpSteadyTime; }
            set { _blockUpSteadyTime = value; }
        }

        private string _leakRateVacuumValue;

        [IniConventionalAttributes]
        public string LeakRateVacuumValue
        {
            get { return _leakRateVacuumValue; }
            set { _leakRateVacuumValue = value; }
        }

        private string _leakRateVacuumTime;

        [IniConventionalAttributes]
        public string LeakRateVacuumTime
        {
            get { return _leakRateVacuumTime; }
            set { _leakRateVacuumTime = value; }
        }

        private string _leakRateSteadyTime;

        [IniConventionalAttributes]
        public string LeakRateSteadyTime
        {
            get { return _leakRateSteadyTime; }
            set { _leakRateSteadyTime = value; }
        }

        private string _leakRateDelayTime;

        [IniConventionalAttributes]
        public string LeakRateDelayTime
        {
            get { return _leakRateDelayTime; }
            set { _leakRateDelayTime = value; }
        }

        private string _leakRateMaintainTime;

        [IniConventionalAttributes]
        public string LeakRateMaintainTime
        {
            get { return _leakRateMaintainTime; }
            set { _leakRateMaintainTime = value; }
        }

        private string _leakRatePressL;

        [IniConventionalAttributes]
        public string LeakRatePressL
        {
            get { return _leakRatePressL; }
            set { _leakRatePressL = value; }
        }

        private string _leakRatePressH;

        [IniConventionalAttributes]
        public string LeakRatePressH
        {
            get { return _leakRatePressH; }
            set { _leakRatePressH = value; }
        }

        private string _leakRateValue;

        [IniConventionalAttributes]
        public string LeakRateValue
        {
            get { return _leakRateValue; }
            set { _leakRateValue = value; }
        }

        /// <summary>
        /// SlightL and the vacuum limits from here start as string.Empty rather than null.
        /// </summary>
        private string _slightL = string.Empty;
        /// <summary>
        /// 轻推下限
        /// </summary>
        [IniConventionalAttributes]
        public string SlightL
        {
            get { return _slightL; }
            set { _slightL = value; }
        }
        private string _slightH = string.Empty;
        /// <summary>
        /// 轻推上限
        /// </summary>
        [IniConventionalAttributes]
        public string SlightH
        {
            get { return _slightH; }
            set { _slightH = value; }
        }
        private string _lowVacummL = string.Empty;
        /// <summary>
        /// 抽低真空下限
        /// </summary>
        [IniConventionalAttributes]
        public string LowVacummL
        {
            get { return _lowVacummL; }
            set { _lowVacummL = value; }
        }
        private string _lowVacummH = string.Empty;
        /// <summary>
        /// 抽低真空上限
        /// </summary>
        [IniConventionalAttributes]
        public string LowVacummH
        {
            get { return _lowVacummH; }
            set { _lowVacummH = value; }
        }
        private string _highVacummL = string.Empty;
        /// <summary>
        /// 抽高真空下限
        /// </summary>
        [IniConventionalAttributes]
        public string HighVacummL
        {
            get { return _highVacummL; }
            set { _highVacummL = value; }
        }
        private string _highVacummH = string.Empty;
        /// <summary>
        /// 抽高真空上限
        /// </summary>
        [IniConventionalAttributes]
        public string HighVacummH
        {
            get { return _highVacummH; }
            set { _highVacummH = value; }
        }

        /// <summary>
        /// 最小负压（负压测试黑色，单位PA）
        /// </summary>
        [IniConventionalAttributes]
        public double NegativePressureSetMin { get; set; }
        /// <summary>
        /// 最大负压（负压测试红色，单位PA，默认5）
        /// </summary>
        [IniConventionalAttributes]
        public double NegativePressureSetMax { get; set; } = 5;

        /// <summary>
        /// The control wait, delay, count-time and time-out strings start empty and are not parsed
        /// here.
        /// </summary>
        private string _ctrlWaitTime = string.Empty;
        /// <summary>
        /// 控制等待时间
        /// </summary>
        [IniConventionalAttributes]
        public string CtrlWaitTime
        {
            get { return _ctrlWaitTime; }
            set { _ctrlWaitTime = value; }
        }
        private string _ctrlDelayTime = string.Empty;
        /// <summary>
        /// 控制延迟时间
        /// </summary>
        [IniConventionalAttributes]
        public string CtrlDelayTime
        {
            get { return _ctrlDelayTime; }
            set { _ctrlDelayTime = value; }
        }
        private string _pressPrtCntTime = string.Empty;
        /// <summary>
        /// 压合触碰次数统计的时间值
        /// </summary>
        [IniConventionalAttributes]
        public string PressPrtCntTime
        {
            get { return _pressPrtCntTime; }
            set { _pressPrtCntTime = value; }
        }
        private string _ctrlTimeOut = string.Empty;
        /// <summary>
        /// 控制超时时间
        /// </summary>
        [IniConventionalAttributes]
        public string CtrlTimeOut
        {
            get { return _ctrlTimeOut; }
            set { _ctrlTimeOut = value; }
        }

        private string _highVacummDiff = string.Empty;
        /// <summary>
        /// （抽负压后）高真空与电芯真空的压力差值
        /// </summary>
        [IniConventionalAttributes]
        public string HighVacummDiff
        {
            get { return _highVacummDiff; }
            set { _highVacummDiff = value; }
        }
        private string _lowVacummDiff = string.Empty;
        /// <summary>
        /// （抽负压后）高真空与低真空的压力差值
        /// </summary>
        [IniConventionalAttributes]
        public string LowVacummDiff
        {
            get { return _lowVacummDiff; }
            set { _lowVacummDiff = value; }
        }
        private string _releaseDiff = string.Empty;
        /// <summary>
        /// （释放后）解压后触碰高低点的压力值
        /// </summary>
        [IniConventionalAttributes]
        public string ReleaseDiff
        {
            get { return _releaseDiff; }
            set { _releaseDiff = value; }
        }
        private string _CtrlDeviation = string.Empty;
        /// <summary>
        /// 压合同步强制偏置
        /// </summary>
        [IniConventionalAttributes]
        public string CtrlDeviation
        {
            get { return _CtrlDeviation; }
            set { _CtrlDeviation = value; }
        }
        private bool _IsPreDeviationSet = false;
        /// <summary>
        /// PLC执行停止指令强制液压合偏置
        /// </summary>
        [IniConventionalAttributes]
        public bool IsPreDeviationSet
        {
            get { return _IsPreDeviationSet; }
            set { _IsPreDeviationSet = value; }
        }
        private string _pressPrtDelayTime = string.Empty;
        /// <summary>
        /// 液压合高打开延迟
        /// </summary>
        [IniConventionalAttributes]
        public string PressPrtDelayTime
        {
            get { return _pressPrtDelayTime; }
            set { _pressPrtDelayTime = value; }
        }
        private bool _IsSynchronousWaitDelay = false;
        /// <summary>
        /// 同步强制偏置延时设置
        /// </summary>
        [IniConventionalAttributes]
        public bool IsSynchronousWaitDelay
        {
            get { return _IsSynchronousWaitDelay; }
            set { _IsSynchronousWaitDelay = value; }
        }


        private bool _IsRetestUseRetestPrt = false;
        /// <summary>
        /// 复测工序启用专用的液压合
        /// </summary>
        [IniConventionalAttributes]
        public bool IsRetestUseRetestPrt
        {
            get { return _IsRetestUseRetestPrt; }
            set { _IsRetestUseRetestPrt = value; }
        }
        private bool _IsSyncWaitSet = false;
        /// <summary>
        /// 压响合强制偏置
        /// </summary>
        [IniConventionalAttributes]
        public bool IsSyncWaitSet
        {
            get { return _IsSyncWaitSet; }
            set { _IsSyncWaitSet = value; }
        }
        private bool _IsSetPrt = true;
        /// <summary>
        /// 预偏置设置
        /// </summary>
        [IniConventionalAttributes]
        public bool IsSetPrt
        {
            get { return _IsSetPrt; }
            set { _IsSetPrt = value; }
        }
        /// <summary>
        /// _dicPrt is public and starts with four entries, keys 0 to 3, each a new
        /// SetDefaultValuePrt, so lookups of those keys succeed on a fresh object. DicPrt uses the
        /// JSON-serialize attribute.
        /// </summary>
        public Dictionary<int, SetDefaultValuePrt> _dicPrt = new Dictionary<int, SetDefaultValuePrt>()
        {
            {0, new SetDefaultValuePrt()},{1, new SetDefaultValuePrt()},{2, new SetDefaultValuePrt()},{3, new SetDefaultValuePrt()}
        };
        /// <summary>
        /// mes存放字典
        /// </summary>
        [IniJsonSerializeAttributes]
        public Dictionary<int, SetDefaultValuePrt> DicPrt
        {
            get { return _dicPrt; }
            set { _dicPrt = value; }
        }

        /// <summary>
        /// nMIStart (1) and nMIEnd (3) are stored independently, like MixStart and MixEnd.
        /// </summary>
        private int _nMIStart = 1;
        [Common.IniConventionalAttributes]
        public int nMIStart
        {
            get
            {
                return _nMIStart;
            }

            set
            {
                _nMIStart = value;
            }
        }

        private int _nMIEnd = 3;
        [Common.IniConventionalAttributes]
        public int nMIEnd
        {
            get
            {
                return _nMIEnd;
            }

            set
            {
                _nMIEnd = value;
            }
        }

        /// <summary>
        /// DicFromStep and DicCapStep map step numbers to a pair of flags and are tagged for JSON
        /// serialization. Both start empty.
        /// </summary>
        private Dictionary<int, Tuple<bool, bool>> _dicFromStep = new Dictionary<int, Tuple<bool, bool>>();

        [IniJsonSerializeAttributes]
        public Dictionary<int, Tuple<bool, bool>> DicFromStep
        {
            get { return _dicFromStep; }
            set { _dicFromStep = value; }
        }

        private Dictionary<int, Tuple<bool, bool>> _dicCapStep = new Dictionary<int, Tuple<bool, bool>>();

        [IniJsonSerializeAttributes]
        public Dictionary<int, Tuple<bool, bool>> DicCapStep
        {
            get { return _dicCapStep; }
            set { _dicCapStep = value; }
        }

        /// <summary>
        /// The NP* negative-pressure strings have no initializer and start null. NPSavePath is the
        /// only one CheckValid gives a fallback.
        /// </summary>
        private string _NPPluggingValue;
        [IniConventionalAttributes]
        public string NPPluggingValue
        {
            get { return _NPPluggingValue; }
            set { _NPPluggingValue = value; }
        }

        private string _NPHighTime;
        [IniConventionalAttributes]
        public string NPHighTime
        {
            get { return _NPHighTime; }
            set { _NPHighTime = value; }
        }

        private string _NPLeakValue;
        [IniConventionalAttributes]
        public string NPLeakValue
        {
            get { return _NPLeakValue; }
            set { _NPLeakValue = value; }
        }

        private string _NPLeakTime;
        [IniConventionalAttributes]
        public string NPLeakTime
        {
            get { return _NPLeakTime; }
            set { _NPLeakTime = value; }
        }

        private string _NPDelayedCloseHigh;
        [IniConventionalAttributes]
        public string NPDelayedCloseHigh
        {
            get { return _NPDelayedCloseHigh; }
            set { _NPDelayedCloseHigh = value; }
        }

        private string _NPPressurePreserving;
        [IniConventionalAttributes]
        public string NPPressurePreserving
        {
            get { return _NPPressurePreserving; }
            set { _NPPressurePreserving = value; }
        }

        private string _NPTestingTime;
        [IniConventionalAttributes]
        public string NPTestingTime
        {
            get { return _NPTestingTime; }
            set { _NPTestingTime = value; }
        }

        /// <summary>
        /// NPLeakRatePressL and NPLeakRatePressH are auto-properties and start null like the other
        /// NP* strings.
        /// </summary>
        [IniConventionalAttributes]
        public string NPLeakRatePressL { get; set; }

        [IniConventionalAttributes]
        public string NPLeakRatePressH { get; set; }

        private string _NPLowUpper;
        [IniConventionalAttributes]
        public string NPLowUpper
        {
            get { return _NPLowUpper; }
            set { _NPLowUpper = value; }
        }

        private string _NPLowLower;
        [IniConventionalAttributes]
        public string NPLowLower
        {
            get { return _NPLowLower; }
            set { _NPLowLower = value; }
        }

        private string _NPLowTime;
        [IniConventionalAttributes]
        public string NPLowTime
        {
            get { return _NPLowTime; }
            set { _NPLowTime = value; }
        }

        private string _NPSavePath;
        /// <summary>
        /// 负压工装数据保存路径
        /// </summary>
        [IniConventionalAttributes]
        public string NPSavePath
        {
            get { return _NPSavePath; }
            set { _NPSavePath = value; }
        }

        [IniConventionalAttributes]
        public string NPPressPressTime { get; set; }

        [IniConventionalAttributes]
        public string NPPressOpenTime { get; set; }

        /// <summary>
        /// The address and resource dictionaries that follow are auto-properties with no
        /// initializer, so each is null until loaded.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, string> DictDevResource { get; set; }

        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.DevRemark, string> InterfaceAddress { get; set; }

        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.CTEDevRemark, string> CTEInterfaceAddress { get; set; }

        [IniConventionalAttributes]
        public Dictionary<MiniCellConfig.DBCData, string> CTEDBCData { get; set; }

        /// <summary>
        /// listStationInfo is tagged for JSON serialization and starts null.
        /// </summary>
        [IniJsonSerializeAttributes]
        public List<StationInfo> listStationInfo { get; set; }

        [IniConventionalAttributes]
        public List<string> ListAGProcessStation { get; set; }

        [IniConventionalAttributes]
        public List<string> ListDGProcessStation { get; set; }

        /// <summary>
        /// IsAbnormalAlarm decides how CheckValid treats the six polling intervals below. When it
        /// is off, they are forced to fixed values; when it is on, they keep their values but are
        /// raised to a floor.
        /// </summary>
        private bool _IsAbnormalAlarm = false;
        /// <summary>
        /// 启用异常间隔报警
        /// </summary>
        [IniConventionalAttributes]
        public bool IsAbnormalAlarm
        {
            get { return _IsAbnormalAlarm; }
            set { _IsAbnormalAlarm = value; }
        }

        /// <summary>
        /// openbis气密液压数据读取
        /// </summary>
        [IniConventionalAttributes]
        public bool UseBlocking { get; set; } = true;
        /// <summary>
        /// BIS气密
        /// </summary>
        [IniConventionalAttributes]
        public bool UseLeak { get; set; } = true;
        /// <summary>
        /// 负压读取
        /// </summary>
        [IniConventionalAttributes]
        public string NPFrockIP { get; set; } = "127.0.0.1";
        /// <summary>
        /// 负压读取
        /// </summary>
        [IniConventionalAttributes]
        public int NPFrockProt { get; set; } = 78;


        /// <summary>
        /// 循环读取工序条码间隔时间
        /// </summary>
        [IniConventionalAttributes]
        public int GetBarcodeTimeInterval { get; set; } = 10;
        /// <summary>
        /// 循环读取工步下载/领料间隔时间
        /// </summary>
        [IniConventionalAttributes]
        public int GetStepTimeInterval { get; set; } = 10;
        /// <summary>
        /// 检查通道状态是否可启动 定位异常 MES异常
        /// </summary>
        [IniConventionalAttributes]
        public int CheckCanStartInterval { get; set; } = 30;
        /// <summary>
        /// 启动工步方式下 启动BIS 超时等待BIS结果 超时等待
        /// </summary>
        [IniConventionalAttributes]
        public int StartingTimeInterval { get; set; } = 60;
        /// <summary>
        /// 数据采集异常时间间隔报警
        /// </summary>
        [IniConventionalAttributes]
        public int ExportTimeInterval { get; set; } = 10;
        /// <summary>
        /// adams读取与db不一致
        /// </summary>
        [IniConventionalAttributes]
        public int GetResultTimeInterval { get; set; } = 10;


        /// <summary>
        /// strIntervalTime starts at "4", but CheckValid's fallback for a blank value is "30".
        /// </summary>
        private string _strIntervalTime = "4";
        /// <summary>
        /// MES连续报警时间间隔
        /// </summary>
        [IniConventionalAttributes]
        public string strIntervalTime
        {
            get { return _strIntervalTime; }
            set { _strIntervalTime = value; }
        }

        /// <summary>
        /// strMESCountUpper starts at "4", while CheckValid's fallback for a blank value is "3".
        /// </summary>
        private string _strMESCountUpper = "4";
        /// <summary>
        ///MES提交计数上限
        /// </summary>
        [IniConventionalAttributes]
        public string strMESCountUpper
        {
            get { return _strMESCountUpper; }
            set { _strMESCountUpper = value; }
        }

        /// <summary>
        /// DictNcCode maps error codes to an enabled flag. CheckValid replaces null with an empty
        /// dictionary.
        /// </summary>
        private Dictionary<string, bool> _dictNcCode = new Dictionary<string, bool>();
        /// <summary>
        /// 实际提交的异常代码
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<string, bool> DictNcCode
        {
            get { return _dictNcCode; }
            set { _dictNcCode = value; }
        }

        private string _fTSServerIp = "";
        /// <summary>
        /// FTS server IP
        /// </summary>
        [IniConventionalAttributes]
        public string FTSServerIp
        {
            get
            {
                return _fTSServerIp;
            }
            set
            {
                _fTSServerIp = value;
            }
        }

        private string _fTSAppName = "";
        /// <summary>
        /// FTS app name
        /// </summary>
        [IniConventionalAttributes]
        public string FTSAppName
        {
            get
            {
                return _fTSAppName;
            }
            set
            {
                _fTSAppName = value;
            }
        }

        private string _fTSSystemCode = "";
        /// <summary>
        /// FTS SystemCode
        /// </summary>
        [IniConventionalAttributes]
        public string FTSSystemCode
        {
            get
            {
                return _fTSSystemCode;
            }
            set
            {
                _fTSSystemCode = value;
            }
        }

        private string _fTSHouseCode = "";
        /// <summary>
        /// FTS HouseCode
        /// </summary>
        [IniConventionalAttributes]
        public string FTSHouseCode
        {
            get
            {
                return _fTSHouseCode;
            }
            set
            {
                _fTSHouseCode = value;
            }
        }

        /// <summary>
        /// _fTSMainVersionName has no initializer, so FTSMainVersionName is null rather than empty
        /// by default.
        /// </summary>
        private string _fTSMainVersionName;
        /// <summary>
        /// FTS MainVersionName
        /// </summary>
        [IniConventionalAttributes]
        public string FTSMainVersionName
        {
            get
            {
                return _fTSMainVersionName;
            }
            set
            {
                _fTSMainVersionName = value;
            }
        }
        [IniConventionalAttributes]
        public Dictionary<int, string> DictServiceName { get; set; }

        private string _fTSOperation = "";
        /// <summary>
        /// FTS Operation
        /// </summary>
        [IniConventionalAttributes]
        public string FTSOperation
        {
            get
            {
                return _fTSOperation;
            }
            set
            {
                _fTSOperation = value;
            }
        }

        private string _fTSUser = "";
        /// <summary>
        /// FTS User
        /// </summary>
        [IniConventionalAttributes]
        public string FTSUser
        {
            get
            {
                return _fTSUser;
            }
            set
            {
                _fTSUser = value;
            }
        }

        private string _fTSResource = "";
        /// <summary>
        /// FTS Resource
        /// </summary>
        [IniConventionalAttributes]
        public string FTSResource
        {
            get
            {
                return _fTSResource;
            }
            set
            {
                _fTSResource = value;
            }
        }


        /// <summary>
        /// FTSTimeOut and FTSHeartBeatTime default to 0. Nothing here treats 0 as "no limit", so
        /// callers decide how to handle it.
        /// </summary>
        private int _fTSTimeOut = 0;
        /// <summary>
        /// FTS TimeOut
        /// </summary>
        [IniConventionalAttributes]
        public int FTSTimeOut
        {
            get
            {
                return _fTSTimeOut;
            }
            set
            {
                _fTSTimeOut = value;
            }
        }

        /// <summary>
        /// UseFTSHeartBeat and UseFTSHeartBeatLocStatus are independent switches, both false by
        /// default.
        /// </summary>
        private bool _useFTSHeartBeat = false;
        /// <summary>
        /// FTS UseFTSHeartBeat
        /// </summary>
        [IniConventionalAttributes]
        public bool UseFTSHeartBeat
        {
            get
            {
                return _useFTSHeartBeat;
            }
            set
            {
                _useFTSHeartBeat = value;
            }
        }

        private int _fTSHeartBeatTime = 0;
        /// <summary>
        /// FTS HeartBeatTime
        /// </summary>
        [IniConventionalAttributes]
        public int FTSHeartBeatTime
        {
            get
            {
                return _fTSHeartBeatTime;
            }
            set
            {
                _fTSHeartBeatTime = value;
            }
        }


        private bool _useFTSHeartBeatLocStatus = false;
        /// <summary>
        /// FTS UseFTSHeartBeatLocStatus
        /// </summary>
        [IniConventionalAttributes]
        public bool UseFTSHeartBeatLocStatus
        {
            get
            {
                return _useFTSHeartBeatLocStatus;
            }
            set
            {
                _useFTSHeartBeatLocStatus = value;
            }
        }


        /// <summary>
        /// FTSHeartBeatTimeLocStatus and FTSLocNoErrCycle both default to 120.
        /// </summary>
        private int _fTSHeartBeatTimeLocStatus = 120;
        /// <summary>
        /// FTS FTSHeartBeatTimeLocStatus
        /// </summary>
        [IniConventionalAttributes]
        public int FTSHeartBeatTimeLocStatus
        {
            get { return _fTSHeartBeatTimeLocStatus; }
            set { _fTSHeartBeatTimeLocStatus = value; }
        }

        private int _fTSLocNoErrCycle = 120;
        /// <summary>
        /// FTS FTSLocNoErrCycle
        /// </summary>
        [IniConventionalAttributes]
        public int FTSLocNoErrCycle
        {
            get { return _fTSLocNoErrCycle; }
            set { _fTSLocNoErrCycle = value; }
        }

        /// <summary>
        /// FTS dictFTSFixLocatList
        /// </summary>
        private Dictionary<int, FTSLocationList> _dictFTSFixLocatList;
        /// <summary>
        /// _dictFTSFixLocatList starts null. CheckValid or LoadSpecial creates it. SaveSpecial
        /// writes each entry as JSON under its int key in a section named DictFTSFixLocatList.
        /// </summary>
        [IniSpecialAttributes]
        public Dictionary<int, FTSLocationList> DictFTSFixLocatList
        {
            get { return _dictFTSFixLocatList; }
            set { _dictFTSFixLocatList = value; }
        }

        /// <summary>
        /// _dictFtsPostParamList starts null, and CheckValid does not create it. SaveSpecial and
        /// LoadSpecial create it on demand, with sections named DictFtsPostParamList_&lt;key&gt;.
        /// </summary>
        private Dictionary<string, MesPostStru> _dictFtsPostParamList;
        /// <summary>
        /// FTS DictFtsPostParamList
        /// </summary>
        [IniSpecialAttributes]
        public Dictionary<string, MesPostStru> DictFtsPostParamList
        {
            get
            {
                return _dictFtsPostParamList;
            }
            // The setter accepts null. Readers other than the two special handlers must cope with
            // a null dictionary.
            set { _dictFtsPostParamList = value; }
        }

        private bool _useLocationUtilization = false;
        /// <summary>
        /// FTS UseLocationUtilization
        /// </summary>
        [IniConventionalAttributes]
        public bool UseLocationUtilization
        {
            get { return _useLocationUtilization; }
            set { _useLocationUtilization = value; }
        }

        private int _locationUtilization = 0;
        /// <summary>
        /// FTS LocationUtilization
        /// </summary>
        [IniConventionalAttributes]
        public int LocationUtilization
        {
            get { return _locationUtilization; }
            set { _locationUtilization = value; }
        }


        /// <summary>
        /// The pressure-calibration switch and its two IP strings are stored independently. The
        /// addresses default to empty.
        /// </summary>
        private bool _renriraPressCaliUsed = false;
        /// <summary>
        /// 使用压力设备X矫正
        /// </summary>
        [IniConventionalAttributes]
        public bool RenriraPressCaliUsed
        {
            get { return _renriraPressCaliUsed; }
            set { _renriraPressCaliUsed = value; }
        }

        private string _renriraPressCaliIpA = "";
        /// <summary>
        /// 压力设备IP 分容
        /// </summary>
        [IniConventionalAttributes]
        public string RenriraPressCaliIpA
        {
            get { return _renriraPressCaliIpA; }
            set { _renriraPressCaliIpA = value; }
        }

        private string _renriraPressCaliIpB = "";
        /// <summary>
        /// 压力设备IP 化成板
        /// </summary>
        [IniConventionalAttributes]
        public string RenriraPressCaliIpB
        {
            get { return _renriraPressCaliIpB; }
            set { _renriraPressCaliIpB = value; }
        }

        private bool _devOfflineAlarmUsed = false;
        /// <summary>
        /// 开启脱机没反应报警
        /// </summary>
        [IniConventionalAttributes]
        public bool DevOfflineAlarmUsed
        {
            get { return _devOfflineAlarmUsed; }
            set { _devOfflineAlarmUsed = value; }
        }

        #region WCF产线插框扫码
        /// <summary>
        /// The three WCF addresses are auto-properties with no default, so they are null until
        /// loaded.
        /// </summary>
        [IniConventionalAttributes]
        public string WCFBatteryBaseAddress { get; set; }
        [IniConventionalAttributes]
        public string WCFBatteryServiceAddress { get; set; }
        [IniConventionalAttributes]
        public string WCFDispatchServiceAddress { get; set; }

        private bool _isStartWCF = false;

        /// <summary>
        /// 启用WCF产线插框扫码服务
        /// </summary>
        [IniConventionalAttributes]
        public bool IsStartWCF
        {
            get { return _isStartWCF; }
            set { _isStartWCF = value; }
        }
        #endregion

        /// <summary>
        /// 机台安灯寄存器地址
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, string> DictAlarmAddress { get; set; }

        /// <summary>
        /// 所有MES过站是否完成
        /// </summary>
        [IniConventionalAttributes]
        public bool IsMESFinish { get; set; } = false;

        /// <summary>
        /// 板状上电手动填写设备工位配置
        /// </summary>
        [IniConventionalAttributes]
        public string strChlOkNumbel { get; set; }

        /// <summary>
        /// 液压合异常断NG时是否循环尝试
        /// </summary>
        [IniConventionalAttributes]
        public bool IsFixErrorNoLoop { get; set; } = false;

        /// <summary>
        /// 切换液压合时判定压力值
        /// </summary>
        [IniConventionalAttributes]
        public bool JudgeOperatPress { get; set; } = false;

        /// <summary>
        /// 手动锁定状态下屏蔽开启
        /// </summary>
        [IniConventionalAttributes]
        public bool IsManualLockNoStart { get; set; }

        /// <summary>
        /// 液压合异常断最大执行次数
        /// </summary>
        [IniConventionalAttributes]
        public int nFixErrorNoLoopCount { get; set; } = 1;

        /// <summary>
        /// DicFixMapCell is not processed and starts empty. DicFixMapCellNew is the conventional
        /// one, and CheckValid rebuilds it when null.
        /// </summary>
        private Dictionary<int, int> _dicFixMapCell = new Dictionary<int, int>();
        /// <summary>
        /// 每个液压合对应的电芯类型
        /// </summary>
        [IniNotProcessedAttributes]
        public Dictionary<int, int> DicFixMapCell
        {
            get { return _dicFixMapCell; }
            set { _dicFixMapCell = value; }
        }

        /// <summary>
        /// DicFixMapCellNew maps fixtures to text rather than to int like DicFixMapCell.
        /// </summary>
        private Dictionary<int, string> _dicFixMapCellNew = new Dictionary<int, string>();
        /// <summary>
        /// 每个液压合对应的电芯类型新增
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, string> DicFixMapCellNew
        {
            get { return _dicFixMapCellNew; }
            set { _dicFixMapCellNew = value; }
        }

        /// <summary>
        /// 是否开启安灯指定异常代码
        /// </summary>
        [IniConventionalAttributes]
        public bool IsAlarmWxErrorCode { get; set; }

        /// <summary>
        /// 开启安灯指定异常代码
        /// </summary>
        [IniConventionalAttributes]
        public List<string> ListAlarmWxErrorCode { get; set; } = new List<string>();

        private Dictionary<int, string> _dicCapMarking = new Dictionary<int, string>();

        /// <summary>
        /// 分容数据打标
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, string> DicCapMarking
        {
            get { return _dicCapMarking; }
            set { _dicCapMarking = value; }
        }

        /// <summary>
        /// DicSendMarking is keyed by uint, unlike the int keys used by the other fixture tables.
        /// </summary>
        private Dictionary<uint, string> _dicSendMarking = new Dictionary<uint, string>();

        /// <summary>
        /// 提交要保存的
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<uint, string> DicSendMarking
        {
            get { return _dicSendMarking; }
            set { _dicSendMarking = value; }
        }

        private bool _IsCapMarking = true;

        /// <summary>
        /// 启用分容数据打标
        /// </summary>
        [IniConventionalAttributes]
        public bool IsCapMarking
        {
            get
            {
                return _IsCapMarking;
            }

            set
            {
                _IsCapMarking = value;
            }
        }

        private bool _IsSendpMarking = false;

        /// <summary>
        /// 是否启用提交项目打标隔离
        /// </summary>
        [IniConventionalAttributes]
        public bool IsSendpMarking
        {
            get { return _IsSendpMarking; }
            set { _IsSendpMarking = value; }
        }

        /// <summary>
        /// 开启料号型号连接方式
        /// </summary>
        [IniConventionalAttributes]
        public bool IsMesReform { get; set; } = false;

        /// <summary>
        /// PCREC提交接口测试
        /// </summary>
        [IniConventionalAttributes]
        public bool IsMesAli { get; set; } = false;

        /// <summary>
        /// IsMesLYH defaults to true.
        /// </summary>
        private bool _IsMesLYH = true;

        /// <summary>
        /// 离线返回卷芯编码的值
        /// </summary>
        [IniConventionalAttributes]
        public bool IsMesLYH
        {
            get
            {
                return _IsMesLYH;
            }

            set
            {
                _IsMesLYH = value;
            }
        }

        /// <summary>
        /// _bIsM2DPL is only ever set by its initializer in the code shown.
        /// </summary>
        private bool _bIsM2DPL = false;

        /// <summary>
        /// 是否为其他工序
        /// </summary>
        [IniNotProcessedAttributes]
        public bool IsM2DPL
        {
            get { return _bIsM2DPL; }
            // The setter discards every value, so IsM2DPL reads false unless _bIsM2DPL is written
            // directly.
            set { }
        }

        private bool _IsUseCellMapFixTable = true;

        /// <summary>
        /// 是否启用液压合导出600系
        /// </summary>
        [IniConventionalAttributes]
        public bool IsUsecellMapFixTable
        {
            get { return _IsUseCellMapFixTable; }
            set { _IsUseCellMapFixTable = value; }
        }

        private string _UseCellMapFixFileName = "";
        /// <summary>
        /// 启用液压合映射名字
        /// </summary>
        [IniConventionalAttributes]
        public string UseCellMapFixFileName
        {
            get
            {
                return _UseCellMapFixFileName;
            }

            set
            {
                _UseCellMapFixFileName = value;
            }
        }

        /// <summary>
        /// nResultOk is a plain integer with default 0.
        /// </summary>
        private int _nResultOk = 0;
        /// <summary>
        /// ICF允许产品严重缺陷代码量： 系统允许最大连续NG数： Critical Count Allowed： ContinueNGToClose： NgToClose：
        /// </summary>
        [IniConventionalAttributes]
        public int nResultOk
        {
            get
            {
                return _nResultOk;
            }

            set
            {
                _nResultOk = value;
            }
        }

        private string _gunIPaddress;

        /// <summary>
        /// 安灯IP绑定
        /// </summary>
        [IniConventionalAttributes]
        public string GunIPaddress
        {
            get
            {
                return _gunIPaddress;
            }

            set
            {
                _gunIPaddress = value;
            }
        }

        /// <summary>
        /// GunProtnumber holds a port as the text "9094". GunIPaddress above has no initializer and
        /// starts null.
        /// </summary>
        private string _gunProtnumber = "9094";

        /// <summary>
        /// 安灯端口
        /// </summary>
        [IniConventionalAttributes]
        public string GunProtnumber
        {
            get
            {
                return _gunProtnumber;
            }

            set
            {
                _gunProtnumber = value;
            }
        }

        /// <summary>
        /// 火警模式
        /// </summary>
        [IniConventionalAttributes]
        public AlarmDefine.AlarmStartMode AlarmMode { get; set; }

        /// <summary>
        /// 火警是否自动启动
        /// </summary>
        [IniConventionalAttributes]
        public bool FireAlarmIsAutoStart { get; set; } = false;

        /// <summary>
        /// 是否详细log
        /// </summary>
        [IniConventionalAttributes]
        public bool FireAlarmIsDetailsLog { get; set; } = false;

        /// <summary>
        /// 用来计算火警寻找IP地址的产线代号,区域号
        /// </summary>
        [IniConventionalAttributes]
        public string FireAlarmAutoLineRemark { get; set; } = "L52";

        /// <summary>
        /// ip
        /// </summary>
        [IniConventionalAttributes]
        public string FireAlarmIP { get; set; } = "127.0.0.1";

        /// <summary>
        /// 端口
        /// </summary>
        [IniConventionalAttributes]
        public string FireAlarmPort { get; set; } = "8081";

        /// <summary>
        /// 火警并PC1/2:1:客户端则换不同的设备ID
        /// </summary>
        [IniConventionalAttributes]
        public int FireAlarmPCNo { get; set; } = 1;

        /// <summary>
        /// 是否自动喷淋
        /// </summary>
        [IniConventionalAttributes]
        public bool FireAlarmIsAutoSpray { get; set; } = false;

        /// <summary>
        /// 地址
        /// </summary>
        [IniConventionalAttributes]
        public byte FireAlarmModbusAddr { get; set; }

        /// <summary>
        /// 心跳周期
        /// </summary>
        [IniConventionalAttributes]
        public int FireAlarmHeartBeatCycle { get; set; } = -1;

        /// <summary>
        /// 产线代码
        /// </summary>
        [IniConventionalAttributes]
        public int FireAlarmLineNo { get; set; }

        /// <summary>
        /// 探测周期S
        /// </summary>
        [IniConventionalAttributes]
        public int FireAlarmIntervalTime { get; set; } = -1;

        /// <summary>
        /// 是否启用心跳包
        /// </summary>
        [IniConventionalAttributes]
        public bool FireAlarmIsUseHeartBeat { get; set; } = false;

        /// <summary>
        /// This list of five-int tuples is saved by SaveSpecial as JSON text, one key per element
        /// numbered from 1. LoadSpecial appends each non-blank entry, and CheckValid rebuilds the
        /// list when null.
        /// </summary>
        private List<Tuple<int, int, int, int, int>> _FireAlarmTupleDeviceIDAndTupleLocationMapping = new List<Tuple<int, int, int, int, int>>();

        /// <summary>
        /// 火警设备点位
        /// </summary>
        [IniSpecialAttributes]
        public List<Tuple<int, int, int, int, int>> FireAlarmTupleDeviceIDAndTupleLocationMapping
        {
            get
            {
                return _FireAlarmTupleDeviceIDAndTupleLocationMapping;
            }

            set
            {
                _FireAlarmTupleDeviceIDAndTupleLocationMapping = value;
            }
        }

        /// <summary>
        /// 气缸异常低电压
        /// </summary>
        [IniConventionalAttributes]
        public int CylinderAbnormalityUpper { get; set; } = -1000;

        /// <summary>
        /// 气缸异常高电压
        /// </summary>
        [IniConventionalAttributes]
        public int CylinderAbnormalityLower { get; set; } = -100;

        /// <summary>
        /// 心跳值访问地址
        /// </summary>
        [IniConventionalAttributes]
        public AutoLineConfigEnum.HeartbeatFunctionSelection configHeartbeatFunctionSelection { get; set; }

        /// <summary>
        /// L52选择模式
        /// </summary>
        [IniConventionalAttributes]
        public AutoLineConfigEnum.L52SelectMode configL52SelectMode { get; set; }

        /// <summary>
        /// 激活手动喷淋操作
        /// </summary>
        [IniConventionalAttributes]
        public bool MachineSpray { get; set; } = false;

        /// <summary>
        /// 开启没反应是否需要82台拍照
        /// </summary>
        [IniConventionalAttributes]
        public bool IsNo1230Communication { get; set; }

        private bool _IsFixFormOrCap = false;

        /// <summary>
        /// 夹具不同类型分容化成板夹具设置
        /// </summary>
        [IniConventionalAttributes]
        public bool IsFixFormOrCap
        {
            get
            {
                return _IsFixFormOrCap;
            }
            set
            {
                _IsFixFormOrCap = value;
            }
        }
        /// <summary>
        /// DicFixFormOrCap maps fixture numbers to a FORM_TYPE and starts empty. IsFixFormOrCap
        /// above is its separate switch.
        /// </summary>
        private Dictionary<int, FORM_TYPE> _DicFixFormOrCap = new Dictionary<int, FORM_TYPE>();

        [IniConventionalAttributes]
        public Dictionary<int, FORM_TYPE> DicFixFormOrCap
        {
            get { return _DicFixFormOrCap; }
            set { _DicFixFormOrCap = value; }
        }

        private bool _IsRepeatUseBarcode = false;

        /// <summary>
        /// 隔设备复用条码
        /// </summary>
        [IniConventionalAttributes]
        public bool IsRepeatUseBarcode
        {
            get
            {
                return _IsRepeatUseBarcode;
            }
            set
            {
                _IsRepeatUseBarcode = value;
            }
        }

        private bool _IsExectueReq1 = false;

        /// <summary>
        /// 执行命令后写入REQ1=1
        /// </summary>
        [IniConventionalAttributes]
        public bool IsExectueReq1
        {
            get
            {
                return _IsExectueReq1;
            }
            set
            {
                _IsExectueReq1 = value;
            }
        }

        /// <summary>
        /// changeStepConfig maps each step type to text and starts empty, with no repair in
        /// CheckValid.
        /// </summary>
        private Dictionary<ChangeStepType_DRAVOBEX.type, string> _changeStepConfig = new Dictionary<ChangeStepType_DRAVOBEX.type, string>();

        /// <summary>
        /// 换电压步骤指定
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<ChangeStepType_DRAVOBEX.type, string> changeStepConfig
        {
            get
            {
                return _changeStepConfig;
            }
            set
            {
                _changeStepConfig = value;
            }
        }

        private bool _bIsDoPretest = false;

        /// <summary>
        /// 启用二段式预充
        /// </summary>
        [IniConventionalAttributes]
        public bool IsDoPretest
        {
            get
            {
                return _bIsDoPretest;
            }
            set
            {
                _bIsDoPretest = value;
            }
        }

        private Dictionary<PretestJudg.PretestJudgType, string[]> _pretestjudg = new Dictionary<PretestJudg.PretestJudgType, string[]>();

        /// <summary>
        /// ICF代码-LLN1/2/3/4
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<PretestJudg.PretestJudgType, string[]> PretestJudg
        {
            get
            {
                return _pretestjudg;
            }

            set
            {
                _pretestjudg = value;
            }
        }

        /// <summary>
        /// DicDQDVValue maps result types to register values and starts empty.
        /// </summary>
        private Dictionary<DQDVJudgValue.type, int> _dicDQDVValue = new Dictionary<DQDVJudgValue.type, int>();

        /// <summary>
        /// BIS结果寄存器的值，用于换算界面填写结果编码
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<DQDVJudgValue.type, int> DicDQDVValue
        {
            get
            {
                return _dicDQDVValue;
            }

            set
            {
                _dicDQDVValue = value;
            }
        }

        private bool _bIsDQDV = false;

        /// <summary>
        /// 判断FEAD是否合理，不合理则只过站
        /// </summary>
        [IniConventionalAttributes]
        public bool bIsDQDV
        {
            get { return _bIsDQDV; }
            set { _bIsDQDV = value; }
        }

        /// <summary>
        /// AutoLineGUID is stamped by SaveConfig with the running GUIDInfo.AutoLineGUID. LoadConfig
        /// compares it to discard a configuration carrying a different non-blank GUID.
        /// </summary>
        private string _autoLineGUID = string.Empty;

        /// <summary>
        /// 产线配置GUID
        /// </summary>
        [IniConventionalAttributes]
        public string AutoLineGUID
        {
            get
            {
                return _autoLineGUID;
            }

            set
            {
                _autoLineGUID = value;
            }
        }

        /// <summary>
        /// listStepNameBarJudge is tagged for JSON serialization and starts as an empty list,
        /// unlike listStationInfo.
        /// </summary>
        [IniJsonSerializeAttributes]
        public List<Tuple<int, int>> listStepNameBarJudge { get; set; } = new List<Tuple<int, int>>();

        [IniConventionalAttributes]
        public bool IsStepNameBarJudge { get; set; } = false;

        /// <summary>
        /// PLCIP starts empty and PLCPort starts at 0. Neither is checked here.
        /// </summary>
        private string _plcIP = "";
        /// <summary>
        /// PlcIp地址
        /// </summary>
        [IniConventionalAttributes]
        public string PLCIP
        {
            get
            {
                return _plcIP;
            }
            set
            {
                _plcIP = value;
            }
        }

        private int _plcPort = 0;
        /// <summary>
        /// PlcIp端口
        /// </summary>
        [IniConventionalAttributes]
        public int PLCPort
        {
            get
            {
                return _plcPort;
            }
            set
            {
                _plcPort = value;
            }
        }


        /// <summary>
        /// 老化屏天车Ip地址(原发送容量数据)
        /// 引流条检测地址
        /// </summary>
        [IniConventionalAttributes]
        public string CodeScannerIP { get { return _CodeScannerIP; } set { _CodeScannerIP = value; } }

        /// <summary>
        /// 老化屏注液机
        /// </summary>
        [IniConventionalAttributes]
        public int CodeScannerPort { get { return _CodeScannerPort; } set { _CodeScannerPort = value; } }

        /// <summary>
        /// The backing fields for CodeScannerIP and CodeScannerPort are declared after the
        /// properties that use them. Member order does not matter in C#.
        /// </summary>
        private string _CodeScannerIP = "192.168.100.1";
        private int _CodeScannerPort = 9004;

        /// <summary>
        /// 扫描器最大扫描次数
        /// </summary>
        private int _ScanCount { get; set; } = 10;

        /// <summary>
        /// 扫描器最大扫描次数
        /// </summary>
        [IniConventionalAttributes]
        public int ScanCount
        {
            // ScanCount wraps a private auto-property rather than a field. Its default is 10.
            get
            {
                return _ScanCount;
            }

            set
            {
                _ScanCount = value;
            }
        }

        /// <summary>
        /// WCSIP, WCSServer and WCSPort hold built-in defaults as plain values, with no validation.
        /// </summary>
        private string _WCSIP = "192.168.2.1";
        /// <summary>
        /// 老化天车IP
        /// </summary>
        [IniConventionalAttributes]
        public string WCSIP
        {
            get
            {
                return _WCSIP;
            }

            set
            {
                _WCSIP = value;
            }
        }
        private string _WCSServer = "http://203.0.113.4:8003/DCRService.svc";
        /// <summary>
        /// 老化天车服务地址
        /// </summary>
        [IniConventionalAttributes]
        public string WCSServer
        {
            get
            {
                return _WCSServer;
            }

            set
            {
                _WCSServer = value;
            }
        }
        private int _WCSPort = 9006;
        /// <summary>
        /// 老化天车Port
        /// </summary>
        [IniConventionalAttributes]
        public int WCSPort
        {
            get
            {
                return _WCSPort;
            }

            set
            {
                _WCSPort = value;
            }
        }

        /// <summary>
        /// bNewCali defaults to false.
        /// </summary>
        [IniConventionalAttributes]
        public bool bNewCali { get; set; } = false;
        #endregion

        #region 检查
        /// <summary>
        /// 设置产线公用的配置信息
        /// </summary>

        public void CheckValid()
        {

            #region 检查数据

            //设备类型，默认BTS82
            if (string.IsNullOrWhiteSpace(_DevType))
                _DevType = "BTS82";
            //电源数量，保证为正数
            if (_devCountEachFixture <= 0)
                _devCountEachFixture = 3;
            //夹具数量，保证正数
            if (_fixCountEachPlc <= 0)
                _fixCountEachPlc = 2;
            //每层设备的允许设备个数-通道个数
            if (_floorChlCount <= 0)
                _floorChlCount = 2;
            //每层设备的夹具数量
            if (_floorCount <= 0)
                _floorCount = 1;
            //起始电源ID号，保证正数
            if (_StartDevID <= 0)
                _StartDevID = 1;
            //匹配起始位，保证正数
            if (_MatchStartPos <= 0)
                _MatchStartPos = 1;
            //预控电阻器时间
            if (string.IsNullOrWhiteSpace(_comPressTimeInterVal))
                _comPressTimeInterVal = "3";
            //夹具为空，新建夹具集合
            if (ListFixtureConfig == null)
                ListFixtureConfig = new List<FixtureConfig>();
            //
            if (DictFixtureLocation == null)
                DictFixtureLocation = new Dictionary<int, LocationRequestInfo>();
            //严重缺陷代码开启许可集合
            if (DictFTSFixLocatList == null)
                DictFTSFixLocatList = new Dictionary<int, FTSLocationList>();
            //未设置NG代码，新建集合
            if (DictNcCode == null)
                DictNcCode = new Dictionary<string, bool>();
            //托盘码为空，新建集合
            if (DicTrayCode == null)
                DicTrayCode = new Dictionary<int, string>();
            //检查校准文件
            if (string.IsNullOrWhiteSpace(_caliPath))
                _caliPath = @"D:\Program Files (x86)\BRAMEDOR\NwCal7.6.0\NwCal.exe";
            //手动输入时大小默认大小=100.
            if (_nManualSliderFormSize <= 0)
                _nManualSliderFormSize = 100;
            //判定值为空，集合
            if (BTSjudg == null)
                BTSjudg = new Dictionary<BTSJudgOKNG.type, string[]>();
            //时间间隔
            if (string.IsNullOrWhiteSpace(strIntervalTime))
                strIntervalTime = "30";
            //提交计数上限
            if (string.IsNullOrWhiteSpace(strMESCountUpper))
                strMESCountUpper = "3";
            //DcrA补偿系数
            if (string.IsNullOrWhiteSpace(DcrAValue))
                DcrAValue = "-17.42";
            //DcrB补偿系数
            if (string.IsNullOrWhiteSpace(DcrBValue))
                DcrBValue = "-0.04";
            //DcrC补偿系数
            if (string.IsNullOrWhiteSpace(DcrCValue))
                DcrCValue = "-0.203";
            //DcrK补偿系数
            if (string.IsNullOrWhiteSpace(DcrKValue))
                DcrKValue = "-0.14";
            //默认温度
            if (string.IsNullOrWhiteSpace(DcrIndoorTemp))
                DcrIndoorTemp = "25";

            // The step-number strings feed int.Parse below, so they are made non-blank first: V1
            // falls back to "1" and the other three to "2". With their initializers,
            // _dcrStepCurrent and _dcrStepCurrent2 start empty, so a fresh object gets "2" for
            // both.
            if (string.IsNullOrWhiteSpace(_dcrStepV1))
                _dcrStepV1 = "1";
            if (string.IsNullOrWhiteSpace(_dcrStepV2))
                _dcrStepV2 = "2";
            if (string.IsNullOrWhiteSpace(_dcrStepCurrent))
                _dcrStepCurrent = "2";
            if (string.IsNullOrWhiteSpace(_dcrStepCurrent2))
                _dcrStepCurrent2 = "2";

            // Each DCR parameter is rebuilt only when null, so a loaded object is kept as it is. A
            // rebuilt one reads Last when its _radionLast* flag is true (all default true) and Ocv
            // otherwise, at the step parsed from the matching string.
            if (_dcrV1 == null)//初始电压
            {
                _dcrV1 = new SysSet.DcrCndParam();
                if (_radionLastV1)
                {
                    _dcrV1.T = SysSet.DcrCndParam.type.Last;
                }
                else
                {
                    _dcrV1.T = Common.SysSet.DcrCndParam.type.Ocv;
                }
                // int.Parse throws FormatException on non-numeric text, which would end CheckValid
                // before the later repairs run. The blank checks above guard only against empty
                // values.
                _dcrV1.StepID = int.Parse(_dcrStepV1);
            }
            if (_dcrV2 == null)//充电V电压
            {
                _dcrV2 = new SysSet.DcrCndParam();

                if (_radionLastV2)
                {
                    _dcrV2.T = SysSet.DcrCndParam.type.Last;
                }
                else
                {
                    _dcrV2.T = Common.SysSet.DcrCndParam.type.Ocv;
                }
                _dcrV2.StepID = int.Parse(_dcrStepV2);
            }
            if (_dcrI1 == null)//初始电流
            {
                _dcrI1 = new SysSet.DcrCndParam();
                if (_radionLastCurrent)
                {
                    _dcrI1.T = SysSet.DcrCndParam.type.Last;
                }
                else
                {
                    _dcrI1.T = Common.SysSet.DcrCndParam.type.Ocv;
                }
                _dcrI1.StepID = int.Parse(_dcrStepCurrent);
            }
            // _dcrinput gets a bare default object with no type or step set, unlike the four
            // parameters around it.
            if (_dcrinput == null)
                _dcrinput = new SysSet.DcrCndParam();

            if (_dcrI2 == null)//充电电流
            {
                _dcrI2 = new SysSet.DcrCndParam();

                if (_radionLastCurrent2)
                {
                    _dcrI2.T = SysSet.DcrCndParam.type.Last;
                }
                else
                {
                    _dcrI2.T = Common.SysSet.DcrCndParam.type.Ocv;
                }
                _dcrI2.StepID = int.Parse(_dcrStepCurrent2);
            }

            // The Chg* copies use the same _radionLast* flags but fixed steps of 1, 2, 1 and 2
            // instead of the parsed strings.
            if (_ChgdcrV1 == null)//初始电压
            {
                _ChgdcrV1 = new SysSet.DcrCndParam();
                if (_radionLastV1)
                {
                    _ChgdcrV1.T = SysSet.DcrCndParam.type.Last;
                }
                else
                {
                    _ChgdcrV1.T = Common.SysSet.DcrCndParam.type.Ocv;
                }
                // The fixed step 1 ignores _dcrStepV1, so changing that string affects only DcrV1.
                _ChgdcrV1.StepID = 1;
            }
            if (_ChgdcrV2 == null)//充电V电压
            {
                _ChgdcrV2 = new SysSet.DcrCndParam();

                if (_radionLastV2)
                {
                    _ChgdcrV2.T = SysSet.DcrCndParam.type.Last;
                }
                else
                {
                    _ChgdcrV2.T = Common.SysSet.DcrCndParam.type.Ocv;
                }
                _ChgdcrV2.StepID = 2;
            }
            if (_ChgdcrI1 == null)//初始电流
            {
                _ChgdcrI1 = new SysSet.DcrCndParam();
                if (_radionLastCurrent)
                {
                    _ChgdcrI1.T = SysSet.DcrCndParam.type.Last;
                }
                else
                {
                    _ChgdcrI1.T = Common.SysSet.DcrCndParam.type.Ocv;
                }
                _ChgdcrI1.StepID = 1;
            }

            if (_ChgdcrI2 == null)//充电电流
            {
                _ChgdcrI2 = new SysSet.DcrCndParam();

                if (_radionLastCurrent2)
                {
                    _ChgdcrI2.T = SysSet.DcrCndParam.type.Last;
                }
                else
                {
                    _ChgdcrI2.T = Common.SysSet.DcrCndParam.type.Ocv;
                }
                _ChgdcrI2.StepID = 2;
            }

            // _supcapinput is restored to a default object when null. _Chgdcrinput has no such
            // check.
            if (_supcapinput == null)
                _supcapinput = new SysSet.SupCapCndParam();

            // Only null arrays are replaced, with 4 and 5 default colours respectively.
            if (_setstartcolor == null)
                _setstartcolor = new Color[4];

            if (_setbegincolor == null)
                _setbegincolor = new Color[5];

            // _dicJudgResults must exist before the Count test below, which would otherwise throw
            // on null.
            if (_dicJudgResults == null)
            {
                _dicJudgResults = new Dictionary<BTSJudgOKNGResult.type, int>();
            }

            // These restore blank result codes to "0" through "6" before they are parsed.
            if (string.IsNullOrWhiteSpace(_strBarNoData))
                _strBarNoData = "0";
            if (string.IsNullOrWhiteSpace(_strBarOK))
                _strBarOK = "1";
            if (string.IsNullOrWhiteSpace(_strBarEndVolNG))
                _strBarEndVolNG = "2";
            if (string.IsNullOrWhiteSpace(_strBarEndCapNG))
                _strBarEndCapNG = "3";
            if (string.IsNullOrWhiteSpace(_strBarEndStepNG))
                _strBarEndStepNG = "4";
            if (string.IsNullOrWhiteSpace(_strBarEndEngNG))
                _strBarEndEngNG = "5";
            if (string.IsNullOrWhiteSpace(_strBarEndCapcityNG))
                _strBarEndCapcityNG = "6";

            // The table is filled only when it is empty, so loaded codes are kept. With the
            // defaults, the seven results map to 0 through 6 in the order below. An entry already
            // present with other keys blocks the whole default fill.
            if (_dicJudgResults.Count == 0)
            {
                // The indexer assigns rather than adds, so a repeated key would overwrite instead
                // of throwing.
                _dicJudgResults[BTSJudgOKNGResult.type.无盘条码] = int.Parse(_strBarNoData);
                _dicJudgResults[BTSJudgOKNGResult.type.烧录_条码OK] = int.Parse(_strBarOK);
                _dicJudgResults[BTSJudgOKNGResult.type.终检_电压NG] = int.Parse(_strBarEndVolNG);
                _dicJudgResults[BTSJudgOKNGResult.type.终检_容量NG] = int.Parse(_strBarEndCapNG);
                _dicJudgResults[BTSJudgOKNGResult.type.终检_工步NG] = int.Parse(_strBarEndStepNG);
                _dicJudgResults[BTSJudgOKNGResult.type.Eng点能NG] = int.Parse(_strBarEndEngNG);
                _dicJudgResults[BTSJudgOKNGResult.type.End_CapacityNG] = int.Parse(_strBarEndCapcityNG);
            }

            //判断间隔时间
            if (!IsAbnormalAlarm)
            {
                // With IsAbnormalAlarm off, all six intervals are reset on every check to 10, 10,
                // 30, 60, 10 and 10, discarding loaded values.
                GetBarcodeTimeInterval = 10;
                GetStepTimeInterval = 10;
                CheckCanStartInterval = 30;
                StartingTimeInterval = 60;
                ExportTimeInterval = 10;
                GetResultTimeInterval = 10;
            }
            else
            {
                // With IsAbnormalAlarm on, loaded values are kept but raised to floors of 11, 11,
                // 30, 60, 11 and 11. For example, GetBarcodeTimeInterval 5 becomes 11, while 20
                // stays 20.
                if (GetBarcodeTimeInterval < 11)
                {
                    GetBarcodeTimeInterval = 11;
                }
                if (GetStepTimeInterval < 11)
                {
                    GetStepTimeInterval = 11;
                }
                if (CheckCanStartInterval < 30)
                {
                    CheckCanStartInterval = 30;
                }
                if (StartingTimeInterval < 60)
                {
                    StartingTimeInterval = 60;
                }
                if (ExportTimeInterval < 11)
                {
                    ExportTimeInterval = 11;
                }
                if (GetResultTimeInterval < 11)
                {
                    GetResultTimeInterval = 11;
                }
            }

            //防误差组拆开料后往内进的步数
            if (LayerProtectCount == -1)
            {
                // The initializer −1 is the sentinel here, so a configuration that never set
                // LayerProtectCount gets 8.
                LayerProtectCount = 8;
            }
            //液压合异常断NG时最大尝试次数
            if (nFixErrorNoLoopCount < 1)
            {
                // nFixErrorNoLoopCount is kept at least 1, so a loaded 0 or a negative value
                // becomes one attempt.
                nFixErrorNoLoopCount = 1;
            }
            //BIS时间检测
            if (string.IsNullOrWhiteSpace(BisResultTimeInterVal))
            {
                // The two BIS interval strings fall back to the same values as their initializers,
                // "60" and "15".
                BisResultTimeInterVal = "60";
            }
            if (string.IsNullOrWhiteSpace(BisResultTimeInterVal2))
            {
                BisResultTimeInterVal2 = "15";
            }

            //bis接口类型检测
            if (BISInterface == Common.MiniCellConfig.BISInterfaceType.IboxN)
            {
                // IboxN is not kept: it is rewritten to APIv3 on every check.
                BISInterface = Common.MiniCellConfig.BISInterfaceType.APIv3;
            }

            //BIS判定字典检测
            if (dicBisReslut == null)
            {
                // The BIS judgement dictionaries are rebuilt empty when null. The public lists
                // BisReslut and JudgeNumber are not.
                dicBisReslut = new Dictionary<int, int>();
            }
            if (dicJudgeNumber == null)
            {
                dicJudgeNumber = new Dictionary<int, int>();
            }

            /******************** 火灾设备 ********************/
            if (String.IsNullOrWhiteSpace(FireAlarmIP))
                FireAlarmIP = "127.0.0.1";
            // A blank fire-alarm IP falls back to loopback. The port falls back to "502" and the
            // line remark to "L5", not to the initializers "8081" and "L52".
            if (String.IsNullOrWhiteSpace(FireAlarmPort))
                FireAlarmPort = "502";

            if (String.IsNullOrWhiteSpace(FireAlarmAutoLineRemark))
                FireAlarmAutoLineRemark = "L5";
            // The fire-alarm point list is rebuilt empty when null, so SaveSpecial and LoadSpecial
            // can iterate it.
            if (FireAlarmTupleDeviceIDAndTupleLocationMapping == null)
                FireAlarmTupleDeviceIDAndTupleLocationMapping = new List<Tuple<int, int, int, int, int>>();
            // The initializer −1 is below 3, so a fresh object ends with a cycle of 5. Values 0 to
            // 2 also become 5.
            if (FireAlarmHeartBeatCycle < 3)
                FireAlarmHeartBeatCycle = 5;
            // Only negative intervals are replaced, the initial −1 included, and they become 10. A
            // value of 0 is kept.
            if (FireAlarmIntervalTime < 0)
            {
                FireAlarmIntervalTime = 10;
            }

            // DicFixMapCellNew is rebuilt when null. DicFixMapCell, the not-processed map, is left
            // as it is.
            if (DicFixMapCellNew == null)
            {
                DicFixMapCellNew = new Dictionary<int, string>();
            }

            // The negative-pressure save path gets a fixed folder when blank.
            if (string.IsNullOrWhiteSpace(_NPSavePath))
            {
                _NPSavePath = "D:\\负压工装";
            }
            #endregion
        }

        /// <summary>
        /// 判断地区前缀是哪个Url
        /// </summary>
        /// <param name="_StartMode">机型类型</param>
        public void InitDirSelectMesUrl(Common.SystemSet.StartMode _StartMode)
        {
            // The dictionary is created on first use, because the auto-property starts null.
            if (DirSelectMesUrl == null)
            {
                DirSelectMesUrl = new Dictionary<string, string>();
            }
            // 清空字典
            if (DirSelectMesUrl.Count < 1)
            {
                // This block runs only when the dictionary is empty, so Clear has nothing to
                // remove. A non-empty dictionary, such as one loaded earlier, is left as it is,
                // and the defaults for _StartMode are not merged into it.
                DirSelectMesUrl.Clear();
                // 获取初始化的MES路径字典
                Dictionary<string, string> initMesUrl = AutoLine.GetInitMesUrl(_StartMode);
                // 将初始化的路径添加到DirSelectMesUrl字典中
                foreach (KeyValuePair<string, string> pair in initMesUrl)
                {
                    // Entries are copied one by one. The source is a dictionary, so its keys are
                    // distinct and Add cannot meet a duplicate in the emptied target.
                    DirSelectMesUrl.Add(pair.Key, pair.Value);
                }
            }
        }
        #endregion

        #region typeconvert
        #region ini
        #region dynamic
        /// <summary>
        /// SaveSpecial is the callback for SaveIniConfig. It picks the property by name and writes
        /// it in a form of its own. Its branches match the properties tagged IniSpecialAttributes
        /// in this class one for one, as does LoadSpecial, so a new special property needs a branch
        /// in both.
        /// </summary>
        internal void SaveSpecial(AutoLineSysConfig sysConfig, PropertyInfo pinfo, object obj, string AppPath)
        {
            // Both PLC counts are written with the conventional writer to the main section
            // whichever layout is active. On load, only the one stored in the current layout is
            // read back.
            if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>((a) => a.FixCountEachPlc))
            {
                IniAttribute.ConventionalSaveIniConfig(pinfo, AppPath, AutoLineSysConfigConfigApp, obj);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DevCountEachPlc))
            {
                IniAttribute.ConventionalSaveIniConfig(pinfo, AppPath, AutoLineSysConfigConfigApp, obj);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ListFixtureConfig))
            {
                // A null list is replaced with an empty one first, so the loop and the ListDic
                // entry below still run and record an empty set of sections.
                if (sysConfig.ListFixtureConfig == null)
                {
                    sysConfig.ListFixtureConfig = new List<FixtureConfig>();
                }
                List<string> listSection = new List<string>();
                for (int i = 0; i < sysConfig.ListFixtureConfig.Count; i++)
                {
                    // Each element gets its own section, e.g. ListFixtureConfig_0 and
                    // ListFixtureConfig_1, numbered by list position.
                    string section = string.Format("{0}_{1}", pinfo.Name, i);
                    IniAttribute.SaveIniConfig<FixtureConfig>(sysConfig.ListFixtureConfig[i], AppPath, section, null);
                    listSection.Add(section);
                }
                // The section names are joined with strInterval under the property name in the
                // ListDic section. Two entries store "ListFixtureConfig_0<<#<ListFixtureConfig_1",
                // and LoadSpecial asks GetListDicSection for the sections under that same name.
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, listSection));
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.congfigDcirFitParam))
            {
                // The fit parameters are saved to a section named after the property,
                // congfigDcirFitParam.
                IniAttribute.SaveIniConfig<FitParamData>(sysConfig.congfigDcirFitParam, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.configTrayCodeWnd))
            {
                // This nested callback writes configCellVerify to a section named from the runtime
                // type and the property, e.g. TrayCodeWndData_configCellVerify. It writes to the
                // outer AppPath, not its own path argument.
                Action<TrayCodeWndData, PropertyInfo, object, string> fromConfig = (TrayCodeWndData fconfig, PropertyInfo prinfo, object objf, string AppPath2) =>
                {
                    if (prinfo.Name == IniAttribute.GetPropName<TrayCodeWndData>((a) => a.configCellVerify))
                    {
                        IniAttribute.SaveIniConfig<CellVerifyData>(sysConfig.configTrayCodeWnd.configCellVerify, AppPath, string.Format("{0}_{1}", sysConfig.configTrayCodeWnd.GetType().Name, prinfo.Name), null);
                    }
                };
                IniAttribute.SaveIniConfig<TrayCodeWndData>(sysConfig.configTrayCodeWnd, AppPath, pinfo.Name, fromConfig);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DictFixtureLocation))
            {
                // Dictionary sections use the key instead of a position, e.g.
                // DictFixtureLocation_3. LoadSpecial recovers the key by stripping the prefix.
                if (sysConfig.DictFixtureLocation == null)
                {
                    sysConfig.DictFixtureLocation = new Dictionary<int, LocationRequestInfo>();
                }
                List<string> listSection = new List<string>();
                foreach (var item in sysConfig.DictFixtureLocation)
                {
                    string section = string.Format("{0}_{1}", pinfo.Name, item.Key);
                    IniAttribute.SaveIniConfig<LocationRequestInfo>(item.Value, AppPath, section, null);
                    listSection.Add(section);
                }
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, listSection));
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrV1))
            {
                // Each DCR condition object gets a section named after its property, e.g. DcrV1.
                // The Chg* and V3/V4/I3/I4 variants below follow the same pattern.
                IniAttribute.SaveIniConfig<SysSet.DcrCndParam>(sysConfig.DcrV1, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrV2))
            {
                IniAttribute.SaveIniConfig<SysSet.DcrCndParam>(sysConfig.DcrV2, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrI1))
            {
                IniAttribute.SaveIniConfig<SysSet.DcrCndParam>(sysConfig.DcrI1, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrI2))
            {
                IniAttribute.SaveIniConfig<SysSet.DcrCndParam>(sysConfig.DcrI2, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrInput))
            {
                IniAttribute.SaveIniConfig<SysSet.DcrCndParam>(sysConfig.DcrInput, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ChgDcrV1))
            {
                IniAttribute.SaveIniConfig<SysSet.DcrCndParam>(sysConfig.ChgDcrV1, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ChgDcrV2))
            {
                IniAttribute.SaveIniConfig<SysSet.DcrCndParam>(sysConfig.ChgDcrV2, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ChgDcrI1))
            {
                IniAttribute.SaveIniConfig<SysSet.DcrCndParam>(sysConfig.ChgDcrI1, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ChgDcrI2))
            {
                IniAttribute.SaveIniConfig<SysSet.DcrCndParam>(sysConfig.ChgDcrI2, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.Chgdcrinput))
            {
                IniAttribute.SaveIniConfig<SysSet.DcrCndParam>(sysConfig.Chgdcrinput, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrV3))
            {
                IniAttribute.SaveIniConfig<SysSet.DcrCndParam>(sysConfig.DcrV3, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrV4))
            {
                IniAttribute.SaveIniConfig<SysSet.DcrCndParam>(sysConfig.DcrV4, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrI3))
            {
                IniAttribute.SaveIniConfig<SysSet.DcrCndParam>(sysConfig.DcrI3, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrI4))
            {
                IniAttribute.SaveIniConfig<SysSet.DcrCndParam>(sysConfig.DcrI4, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.SupCapInput))
            {
                IniAttribute.SaveIniConfig<SysSet.SupCapCndParam>(sysConfig.SupCapInput, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.KbTestReslut))
            {
                // KbTestReslut uses the same positional scheme as ListFixtureConfig:
                // KbTestReslut_0, KbTestReslut_1, and so on, listed in ListDic.
                if (sysConfig.KbTestReslut == null)
                {
                    sysConfig.KbTestReslut = new List<SysSet.UploadData>();
                }
                List<string> listSection = new List<string>();
                for (int i = 0; i < sysConfig.KbTestReslut.Count; i++)
                {
                    string section = string.Format("{0}_{1}", pinfo.Name, i);
                    IniAttribute.SaveIniConfig<SysSet.UploadData>(sysConfig.KbTestReslut[i], AppPath, section, null);
                    listSection.Add(section);
                }
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, listSection));
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DictFtsPostParamList))
            {
                // The FTS post parameters use string keys in the section names, e.g.
                // DictFtsPostParamList_<key>. LoadSpecial keeps the key as text.
                if (sysConfig.DictFtsPostParamList == null)
                {
                    sysConfig.DictFtsPostParamList = new Dictionary<string, MesPostStru>();
                }
                List<string> listSection = new List<string>();
                foreach (var item in sysConfig.DictFtsPostParamList)
                {
                    string section = string.Format("{0}_{1}", pinfo.Name, item.Key);
                    IniAttribute.SaveIniConfig<MesPostStru>(item.Value, AppPath, section, null);
                    listSection.Add(section);
                }
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, listSection));
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DirRegionMesUrlregionUrlPrefixNow))
            {
                // Both regional MES tables below use the per-key section scheme with RegionalMes
                // objects.
                if (sysConfig.DirRegionMesUrlregionUrlPrefixNow == null)
                {
                    sysConfig.DirRegionMesUrlregionUrlPrefixNow = new Dictionary<string, RegionalMes>();
                }
                List<string> listSection = new List<string>();
                foreach (var item in sysConfig.DirRegionMesUrlregionUrlPrefixNow)
                {
                    string section = string.Format("{0}_{1}", pinfo.Name, item.Key);
                    IniAttribute.SaveIniConfig<RegionalMes>(item.Value, AppPath, section, null);
                    listSection.Add(section);
                }
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, listSection));
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DirRegionMesUrlregionUrlDetailedNow))
            {
                if (sysConfig.DirRegionMesUrlregionUrlDetailedNow == null)
                {
                    sysConfig.DirRegionMesUrlregionUrlDetailedNow = new Dictionary<string, RegionalMes>();
                }
                List<string> listSection = new List<string>();
                foreach (var item in sysConfig.DirRegionMesUrlregionUrlDetailedNow)
                {
                    string section = string.Format("{0}_{1}", pinfo.Name, item.Key);
                    IniAttribute.SaveIniConfig<RegionalMes>(item.Value, AppPath, section, null);
                    listSection.Add(section);
                }
                ComSaveIni.WriteIniToDic(AppPath, "ListDic", pinfo.Name, string.Join(strInterval, listSection));
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.FireAlarmTupleDeviceIDAndTupleLocationMapping))
            {
                // Tuples are stored as JSON text, one key per element numbered from 1, in a
                // section named after the property. Unlike the lists above, no ListDic entry is
                // written.
                if (sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping == null)
                {
                    sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping = new List<Tuple<int, int, int, int, int>>();
                }
                for (int i = 0; i < sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping.Count; i++)
                {
                    ComSaveIni.WriteIniToDic(AppPath, pinfo.Name, (i + 1).ToString(), JsonConvert.SerializeObject(sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping[i]));
                }
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DictFTSFixLocatList))
            {
                if (sysConfig.DictFTSFixLocatList == null)
                {
                    sysConfig.DictFTSFixLocatList = new Dictionary<int, FTSLocationList>();
                }
                // FTS location lists are written as JSON under their int key. LoadSpecial converts
                // the key back with Convert.ToInt32.
                foreach (var item in sysConfig.DictFTSFixLocatList)
                {
                    ComSaveIni.WriteIniToDic(AppPath, pinfo.Name, item.Key.ToString(), JsonConvert.SerializeObject(item.Value));
                }
            }
            else
            {
                // A special property with no branch is logged. It throws only in BTS client debug
                // mode, so in production the property is silently left out of the file.
                string strErr = string.Format("产线配置保存ini特殊处理,名称:{0}未处理异常", pinfo.Name);
                LogFile.LogErr(strErr);
                if (TestSimuIni.IsBTSClientDebug())
                {
                    throw new Exception(strErr);
                }
            }
        }

        /// <summary>
        /// LoadSpecial is the counterpart of SaveSpecial, passed to LoadIniConfig as a callback.
        /// Lists are appended to and dictionaries updated by key, so loading into a filled object
        /// merges rather than replaces. LoadConfigByIni starts from a new object, whose lists are
        /// empty and some dictionaries null.
        /// </summary>
        internal void LoadSpecial(AutoLineSysConfig sysConfig, PropertyInfo pinfo, string str, string AppPath)
        {
            if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>((a) => a.FixCountEachPlc))
            {
                // FixCountEachPlc is read only when it is the stored value, because in the other
                // layout the setter would throw. The test uses OneZwjSomeFix as loaded so far, so
                // the result depends on that flag being set before this property is reached.
                if (!sysConfig.OneZwjSomeFix)
                {
                    IniAttribute.ConventionalLoadIniConfig<AutoLineSysConfig>(sysConfig, pinfo, str);
                }
                // Returning here, instead of continuing the else-if chain, ends the call for this
                // name. Nothing below applies to it.
                return;
            }
            if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>((a) => a.DevCountEachPlc))
            {
                // DevCountEachPlc mirrors the case above: it is read only in the OneZwjSomeFix
                // layout, where its setter accepts values.
                if (sysConfig.OneZwjSomeFix)
                {
                    IniAttribute.ConventionalLoadIniConfig<AutoLineSysConfig>(sysConfig, pinfo, str);
                }
                return;
            }
            if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ListFixtureConfig))
            {
                if (sysConfig.ListFixtureConfig == null)
                {
                    sysConfig.ListFixtureConfig = new List<FixtureConfig>();
                }
                // Section names come from the ListDic entry SaveSpecial wrote. Each is loaded into
                // a fresh FixtureConfig and appended in that order.
                foreach (string section in IniAttribute.GetListDicSection(AppPath, pinfo.Name))
                {
                    FixtureConfig fixtureConfig = new FixtureConfig();
                    fixtureConfig = IniAttribute.LoadIniConfig<FixtureConfig>(fixtureConfig, AppPath, section, null);
                    sysConfig.ListFixtureConfig.Add(fixtureConfig);
                }
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.congfigDcirFitParam))
            {
                // The fit parameters are loaded over the current object and the result is assigned
                // back through the property.
                sysConfig.congfigDcirFitParam = IniAttribute.LoadIniConfig<FitParamData>(sysConfig.congfigDcirFitParam, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.configTrayCodeWnd))
            {
                // A null tray-code object is replaced first, because the nested callback below
                // dereferences it.
                if (sysConfig.configTrayCodeWnd == null)
                {
                    sysConfig.configTrayCodeWnd = new TrayCodeWndData();
                }
                Action<TrayCodeWndData, PropertyInfo, object, string> fromConfig = (TrayCodeWndData fconfig, PropertyInfo prinfo, object objf, string strpath) =>
                {
                    if (prinfo.Name == IniAttribute.GetPropName<TrayCodeWndData>((a) => a.configCellVerify))
                    {
                        // The nested section name is rebuilt exactly as SaveSpecial built it, from
                        // the runtime type name and the property name.
                        sysConfig.configTrayCodeWnd.configCellVerify = IniAttribute.LoadIniConfig<CellVerifyData>(sysConfig.configTrayCodeWnd.configCellVerify, AppPath, string.Format("{0}_{1}", sysConfig.configTrayCodeWnd.GetType().Name, prinfo.Name), null);
                    }
                };
                sysConfig.configTrayCodeWnd = IniAttribute.LoadIniConfig<TrayCodeWndData>(sysConfig.configTrayCodeWnd, AppPath, pinfo.Name, fromConfig);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DictFixtureLocation))
            {
                if (sysConfig.DictFixtureLocation == null)
                {
                    sysConfig.DictFixtureLocation = new Dictionary<int, LocationRequestInfo>();
                }
                foreach (string section in IniAttribute.GetListDicSection(AppPath, pinfo.Name))
                {
                    LocationRequestInfo locatReqInfo = new LocationRequestInfo();
                    locatReqInfo = IniAttribute.LoadIniConfig<LocationRequestInfo>(locatReqInfo, AppPath, section, null);
                    // The key is recovered by removing "DictFixtureLocation_", e.g.
                    // DictFixtureLocation_3 gives 3. A non-numeric remainder makes Convert.ToInt32
                    // throw FormatException.
                    int key = Convert.ToInt32(section.Replace(string.Format("{0}_", pinfo.Name), ""));
                    // An existing key is overwritten rather than rejected, so if two sections map
                    // to one key, the later one wins.
                    if (sysConfig.DictFixtureLocation.ContainsKey(key))
                    {
                        sysConfig.DictFixtureLocation[key] = locatReqInfo;
                    }
                    else
                    {
                        sysConfig.DictFixtureLocation.Add(key, locatReqInfo);
                    }

                }
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrV1))
            {
                // Each DCR object is loaded over its current value and assigned back. If the
                // section is missing, the existing values presumably remain.
                sysConfig.DcrV1 = IniAttribute.LoadIniConfig<SysSet.DcrCndParam>(sysConfig.DcrV1, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrV2))
            {
                sysConfig.DcrV2 = IniAttribute.LoadIniConfig<SysSet.DcrCndParam>(sysConfig.DcrV2, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrI1))
            {
                sysConfig.DcrI1 = IniAttribute.LoadIniConfig<SysSet.DcrCndParam>(sysConfig.DcrI1, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrI2))
            {
                sysConfig.DcrI2 = IniAttribute.LoadIniConfig<SysSet.DcrCndParam>(sysConfig.DcrI2, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrInput))
            {
                sysConfig.DcrInput = IniAttribute.LoadIniConfig<SysSet.DcrCndParam>(sysConfig.DcrInput, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ChgDcrV1))
            {
                sysConfig.ChgDcrV1 = IniAttribute.LoadIniConfig<SysSet.DcrCndParam>(sysConfig.ChgDcrV1, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ChgDcrV2))
            {
                sysConfig.ChgDcrV2 = IniAttribute.LoadIniConfig<SysSet.DcrCndParam>(sysConfig.ChgDcrV2, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ChgDcrI1))
            {
                sysConfig.ChgDcrI1 = IniAttribute.LoadIniConfig<SysSet.DcrCndParam>(sysConfig.ChgDcrI1, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ChgDcrI2))
            {
                sysConfig.ChgDcrI2 = IniAttribute.LoadIniConfig<SysSet.DcrCndParam>(sysConfig.ChgDcrI2, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.Chgdcrinput))
            {
                sysConfig.Chgdcrinput = IniAttribute.LoadIniConfig<SysSet.DcrCndParam>(sysConfig.Chgdcrinput, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrV3))
            {
                sysConfig.DcrV3 = IniAttribute.LoadIniConfig<SysSet.DcrCndParam>(sysConfig.DcrV3, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrV4))
            {
                sysConfig.DcrV4 = IniAttribute.LoadIniConfig<SysSet.DcrCndParam>(sysConfig.DcrV4, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrI3))
            {
                sysConfig.DcrI3 = IniAttribute.LoadIniConfig<SysSet.DcrCndParam>(sysConfig.DcrI3, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DcrI4))
            {
                sysConfig.DcrI4 = IniAttribute.LoadIniConfig<SysSet.DcrCndParam>(sysConfig.DcrI4, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.SupCapInput))
            {
                sysConfig.SupCapInput = IniAttribute.LoadIniConfig<SysSet.SupCapCndParam>(sysConfig.SupCapInput, AppPath, pinfo.Name, null);
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.KbTestReslut))
            {
                if (sysConfig.KbTestReslut == null)
                {
                    sysConfig.KbTestReslut = new List<SysSet.UploadData>();
                }
                // First-article records are appended in ListDic order, so loading twice into one
                // object would double them.
                foreach (string section in IniAttribute.GetListDicSection(AppPath, pinfo.Name))
                {
                    SysSet.UploadData locatReqInfo = new SysSet.UploadData();
                    locatReqInfo = IniAttribute.LoadIniConfig<SysSet.UploadData>(locatReqInfo, AppPath, section, null);
                    sysConfig.KbTestReslut.Add(locatReqInfo);
                }
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DictFtsPostParamList))
            {
                if (sysConfig.DictFtsPostParamList == null)
                {
                    sysConfig.DictFtsPostParamList = new Dictionary<string, MesPostStru>();
                }
                foreach (string section in IniAttribute.GetListDicSection(AppPath, pinfo.Name))
                {
                    MesPostStru locatReqInfo = new MesPostStru();
                    locatReqInfo = IniAttribute.LoadIniConfig<MesPostStru>(locatReqInfo, AppPath, section, null);
                    // The string key is kept as it is after removing the prefix, with no
                    // conversion that could fail.
                    string Key = section.Replace(string.Format("{0}_", pinfo.Name), "");
                    if (sysConfig.DictFtsPostParamList.ContainsKey(Key))
                    {
                        sysConfig.DictFtsPostParamList[Key] = locatReqInfo;
                    }
                    else
                    {
                        sysConfig.DictFtsPostParamList.Add(Key, locatReqInfo);
                    }

                }
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DirRegionMesUrlregionUrlPrefixNow))
            {
                if (sysConfig.DirRegionMesUrlregionUrlPrefixNow == null)
                {
                    sysConfig.DirRegionMesUrlregionUrlPrefixNow = new Dictionary<string, RegionalMes>();
                }
                foreach (string section in IniAttribute.GetListDicSection(AppPath, pinfo.Name))
                {
                    var locatReqInfo = new RegionalMes();
                    locatReqInfo = IniAttribute.LoadIniConfig<RegionalMes>(locatReqInfo, AppPath, section, null);
                    string Key = section.Replace(string.Format("{0}_", pinfo.Name), "");
                    if (sysConfig.DirRegionMesUrlregionUrlPrefixNow.ContainsKey(Key))
                    {
                        sysConfig.DirRegionMesUrlregionUrlPrefixNow[Key] = locatReqInfo;
                    }
                    else
                    {
                        sysConfig.DirRegionMesUrlregionUrlPrefixNow.Add(Key, locatReqInfo);
                    }

                }
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DirRegionMesUrlregionUrlDetailedNow))
            {
                if (sysConfig.DirRegionMesUrlregionUrlDetailedNow == null)
                {
                    sysConfig.DirRegionMesUrlregionUrlDetailedNow = new Dictionary<string, RegionalMes>();
                }
                foreach (string section in IniAttribute.GetListDicSection(AppPath, pinfo.Name))
                {
                    var locatReqInfo = new RegionalMes();
                    locatReqInfo = IniAttribute.LoadIniConfig<RegionalMes>(locatReqInfo, AppPath, section, null);
                    string Key = section.Replace(string.Format("{0}_", pinfo.Name), "");
                    if (sysConfig.DirRegionMesUrlregionUrlDetailedNow.ContainsKey(Key))
                    {
                        sysConfig.DirRegionMesUrlregionUrlDetailedNow[Key] = locatReqInfo;
                    }
                    else
                    {
                        sysConfig.DirRegionMesUrlregionUrlDetailedNow.Add(Key, locatReqInfo);
                    }

                }
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.FireAlarmTupleDeviceIDAndTupleLocationMapping))
            {
                if (sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping == null)
                {
                    sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping = new List<Tuple<int, int, int, int, int>>();
                }
                // Every key in the section is read. Blank values are skipped, and the others are
                // deserialized with JsonConvert and appended in the order ReadAllKeys returns
                // them.
                foreach (string key in IniFile.ReadAllKeys(AppPath, pinfo.Name))
                {
                    string strJson = IniFile.Read(AppPath, pinfo.Name, key);
                    if (!string.IsNullOrWhiteSpace(strJson))
                    {
                        sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping.Add(JsonConvert.DeserializeObject<Tuple<int, int, int, int, int>>(strJson));
                    }
                }
            }
            else if (pinfo.Name == IniAttribute.GetPropName<AutoLineSysConfig>(a => a.DictFTSFixLocatList))
            {
                if (sysConfig.DictFTSFixLocatList == null)
                {
                    sysConfig.DictFTSFixLocatList = new Dictionary<int, FTSLocationList>();
                }
                foreach (string key in IniFile.ReadAllKeys(AppPath, pinfo.Name))
                {
                    string strJson = IniFile.Read(AppPath, pinfo.Name, key);
                    if (!string.IsNullOrWhiteSpace(strJson))
                    {
                        // The INI key must be numeric. Convert.ToInt32 throws on anything else,
                        // stopping the load of the remaining entries.
                        var nKey = Convert.ToInt32(key);
                        if (sysConfig.DictFTSFixLocatList.ContainsKey(nKey))
                        {
                            sysConfig.DictFTSFixLocatList[nKey] = JsonConvert.DeserializeObject<FTSLocationList>(strJson);
                        }
                        else
                        {
                            sysConfig.DictFTSFixLocatList.Add(nKey, JsonConvert.DeserializeObject<FTSLocationList>(strJson));
                        }
                    }
                }
            }
            else
            {
                // An unhandled special name is logged, and throws only in BTS client debug mode,
                // leaving the property at its default.
                string strErr = string.Format("产线配置加载ini特殊处理,名称:{0}未处理异常", pinfo.Name);
                LogFile.LogErr(strErr);
                if (TestSimuIni.IsBTSClientDebug())
                {
                    throw new Exception(strErr);
                }
            }
        }
        #endregion

        #region static
        /// <summary>
        /// This is the section name for the main settings and the file-name suffix. LoadConfig and
        /// SaveConfig build ConfigDir\&lt;strFileName&gt;AutoLineSysConfig.iconf, so strFileName
        /// "L1" gives L1AutoLineSysConfig.iconf.
        /// </summary>
        private const string AutoLineSysConfigConfigApp = "AutoLineSysConfig";
        /// <summary>
        /// strInterval is the separator written between section names in each ListDic entry.
        /// </summary>
        private const string strInterval = "<<#<";

        /// <summary>
        /// 保存配置
        /// </summary>
        /// <param name="strFileName">File name.</param>
        public static void SaveConfig(AutoLineSysConfig sysConfig, string strFileName)
        {
            // Exceptions are logged and swallowed, so a failed save gives the caller no signal
            // beyond the log.
            try
            {
                // SaveConfig stamps the running GUID before writing, so the saved file carries the
                // value LoadConfig compares.
                sysConfig.AutoLineGUID = GUIDInfo.AutoLineGUID; 
                using (new FuncTime("SaveConfigByini", 10))
                {
                    LogFile.LogHit("SaveConfigByini AutoLineSysConfig");
                    // The path matches the one LoadConfig tests first, so a save made here takes
                    // precedence over any legacy .config on the next load.
                    string AppPath = BTS.ConfigDir() + @"\" + strFileName + AutoLineSysConfigConfigApp + ".iconf";
                    SaveConfigByini(sysConfig, AppPath);
                }
                LogFile.LogHit("Save config");
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// 加载产线配置文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static AutoLineSysConfig LoadConfig(string strFileName)
        {
            // The method starts from defaults, which are returned as they are if neither file
            // exists and the legacy branch fails.
            AutoLineSysConfig sysConfig = new AutoLineSysConfig();

            //ini
            string AppPath = BTS.ConfigDir() + @"\" + strFileName + AutoLineSysConfigConfigApp + ".iconf";
            // The INI file wins. The legacy binary .config is read only when no .iconf exists, and
            // nothing here rewrites it as INI.
            if (File.Exists(AppPath))
            {
                LogFile.LogHit("LoadConfigByIni AutoLineSysConfig");
                sysConfig = LoadConfigByIni(AppPath);
            }
            else
            {
                //旧格式配置
                string strProLineConfigPath = BTS.ConfigDir() + @"\" + strFileName + ".config";
                try
                {
                    if (File.Exists(strProLineConfigPath))
                    {
                        // The legacy file is deserialized as a whole object. A missing file leaves
                        // the defaults in place.
                        sysConfig = Serializer.DeserializeBinary<AutoLineSysConfig>(strProLineConfigPath, Encoding.UTF8, "AutoLine.AutoLineSysConfig.LoadConfig");

                        // In BTS client debug mode, a null result shows a message and throws. The
                        // catch below logs the throw.
                        if (TestSimuIni.IsBTSClientDebug()&&sysConfig==null)
                        {
                            MessageBox.Show("产线配置加载失败，请确定是否修改配置参数定义");

                            throw new Exception("产线配置加载失败，请确定是否修改配置参数定义");
                        }
                    }
                    // Outside debug mode, a null result falls back to defaults, which are then
                    // checked.
                    if (sysConfig == null)
                    {
                        sysConfig = new AutoLineSysConfig();
                    }
                    // The legacy path runs CheckValid here. The INI path relies on LoadConfigByIni
                    // to run it.
                    sysConfig.CheckValid();
                }
                catch (Exception err)
                {
                    LogFile.LogErr(err.ToString());
                }
            }

            //判断当前产线配置的GUID是否与软件落下的配置文件一致，如果不一致，不显示产线配置，
            //因为新建产出会自动加载一个配置文件，需要通过生成文件中的配置来覆盖这个配置文件
            if (GUIDInfo.IsGUIDFromFile && (!string.IsNullOrWhiteSpace(sysConfig.AutoLineGUID)) && sysConfig.AutoLineGUID != GUIDInfo.AutoLineGUID)
            {
                // The configuration is dropped only when GUIDInfo.IsGUIDFromFile is set and the
                // stored GUID is non-blank and different. A blank stored GUID is accepted.
                LogFile.LogErr("产线配置只能通过导入导出方式加载");
                MessageBox.Show(Common.Resource.Resource.onlyImoprtAutoLine);
                // The rejected configuration is replaced by checked defaults after the message.
                sysConfig = new AutoLineSysConfig();
                sysConfig.CheckValid();
            }
            return sysConfig;
        }

        /// <summary>
        /// Saves the config by ini.
        /// </summary>
        /// <param name="sysConfig">Sys config.</param>
        /// <param name="strAppPath">String application path.</param>
        public static void SaveConfigByini(AutoLineSysConfig sysConfig, string strAppPath)
        {
            try
            {
                // A null configuration is ignored without logging.
                if (sysConfig == null)
                {
                    return;
                }
                // SaveConfigByini first empties ComSaveIni.dicPathAndContent (the ?. skips a null
                // one). It then runs SaveIniConfig with SaveSpecial for the special properties,
                // and finally calls SaveIni with the path.
                ComSaveIni.dicPathAndContent?.Clear();
                IniAttribute.SaveIniConfig<AutoLineSysConfig>(sysConfig, strAppPath, AutoLineSysConfigConfigApp, sysConfig.SaveSpecial);
                // SaveIni receives a list holding the name ListFixtureConfig alongside the path.
                List<string> listRemove = new List<string>();
                listRemove.Add(IniAttribute.GetPropName<AutoLineSysConfig>(a => a.ListFixtureConfig));
                ComSaveIni.SaveIni(strAppPath, listRemove);
            }
            catch (Exception err)
            {
                // Save failures are logged, and only in BTS client debug mode shown in a message
                // box.
                LogFile.LogErr("SaveConfigByini AutoLineSysConfig Exception:" + err.ToString());
                if (TestSimuIni.IsBTSClientDebug())
                {
                    MessageBox.Show(err.ToString());
                }
            }
        }

        /// <summary>
        /// Loads the config by ini.
        /// </summary>
        /// <returns>The loaded config.</returns>
        /// <param name="AppPath">Path to app.</param>
        public static AutoLineSysConfig LoadConfigByIni(string AppPath)
        {
            // A fresh object is created up front, so both catch blocks have something to return.
            AutoLineSysConfig autoLineSysConfig = new AutoLineSysConfig();
            try
            {
                try
                {
                    if (File.Exists(AppPath))
                    {
                        // LoadAllConfigParams is called on the path before LoadIniConfig reads the
                        // main section with LoadSpecial as its callback.
                        IniAttribute.LoadAllConfigParams(AppPath);
                        autoLineSysConfig = IniAttribute.LoadIniConfig<AutoLineSysConfig>(autoLineSysConfig, AppPath, AutoLineSysConfigConfigApp, autoLineSysConfig.LoadSpecial);
                    }
                    // A null result from the loader falls back to defaults before checking.
                    if (autoLineSysConfig == null)
                    {
                        autoLineSysConfig = new AutoLineSysConfig();
                    }
                    // CheckValid runs only if loading did not throw. After an exception, the
                    // partly filled object is returned without it.
                    autoLineSysConfig.CheckValid();
                }
                catch (Exception err)
                {
                    // Load failures are logged, and in BTS client debug mode shown. The method
                    // still returns an object.
                    LogFile.LogErr("LoadConfigByIni AutoLineSysConfig File Exception:" + err.ToString());
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        MessageBox.Show(err.ToString());
                    }
                }
                return autoLineSysConfig;
            }
            catch (Exception err)
            {
                // The outer catch also returns the object as it stands, so callers always get an
                // instance, never an exception.
                LogFile.LogErr("LoadConfigByIni AutoLineSysConfig Exception:" + err.ToString());
                return autoLineSysConfig;
            }
        }
        #endregion
        #endregion
        #endregion
    }
    #endregion
}
