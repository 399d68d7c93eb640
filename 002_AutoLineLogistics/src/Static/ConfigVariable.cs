/*
 * Keeps the program's shared runtime settings and state in one process-wide object reached through
 * Instance. Process code reads the line configuration, the test-server client, the fixture status
 * lists and the log sink from here. Setting ConfigPlus also saves it under ConfigFileName. Setting
 * Client hooks the handlers on client_OnLineMsg to the client's message event. For these reasons
 * ConfigFileName and those handlers must be in place before the matching assignment.
 */
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using Common;
using Network;
using Common.Log;
using Common.AutoLinePlusConfig;
using static Common.IniFile;

namespace AutoLineLogistics.Static
{
    public sealed class ConfigVariable
    {
        /// <summary>
        /// 系统配置
        /// </summary>
        private static readonly ConfigVariable instance = new ConfigVariable();

        /// <summary>
        /// devType reads this field directly, so devType throws until ConfigPlus has been set.
        /// </summary>
        private AutoLineConfigPlus _configPlus = null;

        private Client _client = null;

        /// <summary>
        /// 系统配置参数
        /// </summary>
        public SysConfigParam SysConfig { get; set; } = new SysConfigParam();

        /// <summary>
        /// 存放设置<br/>
        /// 治具状态
        /// </summary>
        public List<FixStatusPlus> ListFixStatusPlus { get; set; } = new List<FixStatusPlus>();

        /// <summary>
        /// 存放设置<br/>
        /// 冷压治具状态
        /// </summary>
        public List<CoolFixStatusPlus> ListCoolFixStatusPlus { get; set; } = new List<CoolFixStatusPlus>();

        /// <summary>
        /// 线程日志打印接口
        /// </summary>
        public ILogInfo logInfo { get; set; } = new DefaultAutoLogInfo();

        /// <summary>
        /// PLC数据表的序号<int, Common.PlcStatus>此序号对应datagrid,不同
        /// </summary>
        public Dictionary<int, Dictionary<PlcStatus.type, int>> dicDataGridIndex_dicPlcStatus_Heat { get; set; } = new Dictionary<int, Dictionary<PlcStatus.type, int>>();

        /// <summary>
        /// 热压PLC数据表的序号备份
        /// </summary>
        public Dictionary<int, Dictionary<PlcStatus.type, int>> dicDataGridIndex_dicPlcStatus_Heat_backups { get; set; } = new Dictionary<int, Dictionary<PlcStatus.type, int>>();

        /// <summary>
        /// PLC数据表的序号<int, Common.PlcStatus>此序号对应datagrid,不同
        /// </summary>
        public Dictionary<int, Dictionary<PlcStatus.type, int>> dicCoolFixIndex_dicPlcStatus_Cool { get; set; } = new Dictionary<int, Dictionary<PlcStatus.type, int>>();

        /// <summary>
        /// 冷压PLC数据表的序号备份
        /// </summary>
        public Dictionary<int, Dictionary<PlcStatus.type, int>> dicCoolFixIndex_dicPlcStatus_Cool_backups { get; set; } = new Dictionary<int, Dictionary<PlcStatus.type, int>>();

        /// <summary>
        /// 治具上条码状态颜色,信息显示器
        /// </summary>
        public Form MiniForm { get; set; } = new Form();

        /// <summary>
        /// An explicit static constructor makes the runtime run the field initializers on first use
        /// of the class rather than at an earlier time of its choosing.
        /// </summary>
        static ConfigVariable()
        {
        }

        /// <summary>
        /// Private, so instance is the only object and all state is shared through it.
        /// </summary>
        private ConfigVariable()
        {
        }

        public static ConfigVariable Instance
        {
            get
            {
                return instance;
            }
        }

        public int OnTimerRunIndex { get; set; } = 0;

        public string ConfigFileName { get; set; } = null;

        public AutoLineConfigPlus ConfigPlus
        {
            get
            {
                return _configPlus;
            }
            set
            {
                _configPlus = value;
                // Every assignment saves the whole configuration under ConfigFileName, so set
                // ConfigFileName first; changing a member of the returned object saves nothing.
                AutoLineConfigPlus.SaveConfig(_configPlus, ConfigFileName);
            }
        }

        public string ClientVersion { get; set; }

        public Client Client
        {
            get
            {
                return _client;
            }
            set
            {
                _client = value;
                // The delegate value is copied here, so handlers added to client_OnLineMsg
                // afterwards are not attached to this client.
                _client.OnLineMsg += client_OnLineMsg;
            }
        }

        public event NetMsg client_OnLineMsg;

        public DevType.type devType
        {
            get
            {
                // Converts the configured text to the enum on every read, so a newly assigned
                // ConfigPlus takes effect at once.
                return DevType.TextToType(_configPlus.DevType);
            }
        }

        public void WriteIni(string strKey, string strValue)
        {
            // Writes one key into section BTS of the ini file named after ConfigFileName in the
            // config directory. Example: with ConfigFileName Line1, the file is Line1.ini inside
            // BTS.ConfigDir().
            IniFile.Write(BTS.ConfigDir() + "\\" + this.ConfigFileName + ".ini", "BTS", strKey, strValue);
        }

        public TcpNega TcpClient { get; set; } = null;
    }
}
