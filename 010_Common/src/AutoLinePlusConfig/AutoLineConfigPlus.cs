/*
 * Every public property marked IniConventionalAttributes is written and read through IniAttribute
 * under the AutoLineConfigPlus section. Its declared default is what a new object holds.
 * Properties marked IniNotProcessedAttributes are computed from listFixDeviceMapping and are not
 * stored. LoadConfig and SaveConfig add the start mode's path to the by-ini methods and log
 * failures instead of throwing, so loading always returns an object. After a load, CheckValid
 * replaces null lists and dictionaries with empty ones and keeps nEasyModeRows at least 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Common.AutoLinePlusConfig.ExportData;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The settings of a Plus auto line (logistics line): the devices and fixtures, where the
    /// barcode, step and result come from, the PLC, the manual barcode entry form and the custom
    /// exports. It is kept per start mode in the config folder as
    /// &lt;name&gt;AutoLineConfigPlus.iconf, an ini file with one key a setting.
    /// </summary>
    [Serializable]
    public class AutoLineConfigPlus
    {
        /// <summary>
        /// Used both as the ini section name and as the file-name suffix. For example, start mode
        /// "A" is kept in AAutoLineConfigPlus.iconf.
        /// </summary>
        private const string AutoLineConfigPlusApp = "AutoLineConfigPlus";

        #region devices and fixtures
        /// <summary>Device type text of the line's cabinets (DevType.TextToType reads it).</summary>
        [IniConventionalAttributes]
        public string DevType { get; set; } = string.Empty;

        /// <summary>One device (ZWJ) drives several fixtures.</summary>
        [IniConventionalAttributes]
        public bool OneZwjSomeFix { get; set; } = false;

        /// <summary>The channels of a fixture (see GetChlConfig).</summary>
        [IniConventionalAttributes]
        public List<FixtureConfig> ListFixtureConfig { get; set; } = new List<FixtureConfig>();
        #endregion

        #region PLC
        /// <summary>The PLC model of the line.</summary>
        [IniConventionalAttributes]
        public Device.PlcType devPlcType { get; set; } = Device.PlcType.MiniCell;

        /// <summary>Address of a PLC the client reaches itself over TCP.</summary>
        [IniConventionalAttributes]
        public string plcTcpClientIp { get; set; } = "127.0.0.1";

        /// <summary>
        /// The PLC's port, 5000 unless set.
        /// </summary>
        [IniConventionalAttributes]
        public int plcTcpClientProt { get; set; } = 5000;
        #endregion

        #region manual barcode entry (meb)
        /// <summary>The entry form shows every column (full mode) rather than index and barcode only.</summary>
        [IniConventionalAttributes]
        public bool IsFullMode { get; set; } = false;

        /// <summary>
        /// Rows of the easy entry form, 8 by default. CheckValid raises anything below 1 to 1.
        /// </summary>
        [IniConventionalAttributes]
        public int nEasyModeRows { get; set; } = 8;

        /// <summary>
        /// Width of the index column in the easy form, 50 by default. The barcode column below
        /// defaults to 200.
        /// </summary>
        [IniConventionalAttributes]
        public int nEasyModeColWidthIndex { get; set; } = 50;

        [IniConventionalAttributes]
        public int nEasyModeColWidthBar { get; set; } = 200;

        /// <summary>A barcode entered twice is refused.</summary>
        [IniConventionalAttributes]
        public bool meb_IsAntiCode { get; set; } = true;

        /// <summary>Barcodes are entered for a retest.</summary>
        [IniConventionalAttributes]
        public bool meb_IsRetest { get; set; } = false;

        /// <summary>A barcode must be meb_Length characters long.</summary>
        [IniConventionalAttributes]
        public bool meb_IsLength { get; set; } = false;

        /// <summary>
        /// Required barcode length when meb_IsLength is on; 10 by default.
        /// </summary>
        [IniConventionalAttributes]
        public int meb_Length { get; set; } = 10;

        /// <summary>
        /// Defaults to 8, the same as FixChlCount and FloorChlCount.
        /// </summary>
        [IniConventionalAttributes]
        public int meb_TotalNumberChannels { get; set; } = 8;

        [IniConventionalAttributes]
        public int meb_EntryFormColHeight { get; set; } = 25;

        /// <summary>
        /// Font and colour values are stored in the ini as well, not only numbers and text. Both
        /// fonts default to the system default font.
        /// </summary>
        [IniConventionalAttributes]
        public Font meb_EntryFormColFontSize { get; set; } = SystemFonts.DefaultFont;

        [IniConventionalAttributes]
        public int meb_EnterTableCellHeight { get; set; } = 25;

        [IniConventionalAttributes]
        public Font meb_EnterTableCellFontSize { get; set; } = SystemFonts.DefaultFont;

        /// <summary>Cell colours of a wrong, a right and an empty barcode (Empty: the form's own).</summary>
        [IniConventionalAttributes]
        public Color meb_Error { get; set; } = Color.Empty;

        /// <summary>
        /// Color.Empty, the default for all three colours, stands for the form's own colour.
        /// </summary>
        [IniConventionalAttributes]
        public Color meb_Correct { get; set; } = Color.Empty;

        [IniConventionalAttributes]
        public Color meb_Blank { get; set; } = Color.Empty;

        /// <summary>Directory and file name pattern (EditFileNameReplace variables) of the barcode csv (the directory: Barcode beside the program, until set).</summary>
        [IniConventionalAttributes]
        public string meb_StoreDir { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Barcode");

        [IniConventionalAttributes]
        public string meb_StoreFileName { get; set; } = string.Empty;

        /// <summary>The columns of the full-mode form and csv, in their order.</summary>
        [IniConventionalAttributes]
        public List<mebPlusEnum.BarCsv> listBarCsv { get; set; } = new List<mebPlusEnum.BarCsv>(mebPlusEnum.BarCsvAll);

        /// <summary>
        /// Column titles keyed by column, empty by default. The two dictionaries below are keyed
        /// the same way.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<mebPlusEnum.BarCsv, string> DicBarCsvDisplayTitle { get; set; } = new Dictionary<mebPlusEnum.BarCsv, string>();

        /// <summary>Width weight of each column.</summary>
        [IniConventionalAttributes]
        public Dictionary<mebPlusEnum.BarCsv, int> DicPercentageBarCsv { get; set; } = new Dictionary<mebPlusEnum.BarCsv, int>();

        /// <summary>Rows a value applies to when it is filled down a column.</summary>
        [IniConventionalAttributes]
        public Dictionary<mebPlusEnum.BarCsv, int> DicContentInterval { get; set; } = new Dictionary<mebPlusEnum.BarCsv, int>();
        #endregion

        #region exports
        /// <summary>The custom exports made when a fixture's test ends.</summary>
        [IniConventionalAttributes]
        public List<CustomExportData> listCustomExportData { get; set; } = new List<CustomExportData>();
        #endregion

        #region line settings
        /// <summary>
        /// The anti_ checks are off by default.
        /// </summary>
        [IniConventionalAttributes]
        public bool anti_IsCheckNumberSteps { get; set; } = false;

        [IniConventionalAttributes]
        public bool anti_IsProcessTypeDefensive { get; set; } = false;

        [IniConventionalAttributes]
        public bool BarcodeCntDetect { get; set; } = false;

        /// <summary>
        /// BlockUpSteadyTime, BlockUpTime and BlockUpValue all start at 0.
        /// </summary>
        [IniConventionalAttributes]
        public double BlockUpSteadyTime { get; set; } = 0;

        [IniConventionalAttributes]
        public double BlockUpTime { get; set; } = 0;

        [IniConventionalAttributes]
        public double BlockUpValue { get; set; } = 0;

        [IniConventionalAttributes]
        public bool bTheAgvPlc { get; set; } = false;

        [IniConventionalAttributes]
        public int CheckBarcodeFixChlNumbelChlID { get; set; } = 0;

        [IniConventionalAttributes]
        public int CheckBarcodeFixChlNumbelUnit { get; set; } = 0;

        [IniConventionalAttributes]
        public double CheckStabilityTime { get; set; } = 0;

        [IniConventionalAttributes]
        public int CoolFixCount { get; set; } = 0;

        /// <summary>
        /// Defaults to 1, one of the few counts here that does not start at 0.
        /// </summary>
        [IniConventionalAttributes]
        public int CreateDayInterval { get; set; } = 1;

        /// <summary>
        /// No initializer, so this holds its type's default until a load or a caller sets it.
        /// CheckValid fills only lists and dictionaries and leaves it alone. The same holds for the
        /// other MethodOfObta and GetTemplate values without an initializer below.
        /// </summary>
        [IniConventionalAttributes]
        public MethodOfObta.ChlStates currChlStates { get; set; }

        [IniConventionalAttributes]
        public MethodOfObta.DatabaseType currDatabaseType { get; set; }

        [IniConventionalAttributes]
        public MethodOfObta.MESType currMesType { get; set; }

        [IniConventionalAttributes]
        public MethodOfObta.ThrowUpType currThrowUpType { get; set; }

        [IniConventionalAttributes]
        public MethodOfObta.WCFType currWCFType { get; set; }

        [IniConventionalAttributes]
        public bool CutStepFile { get; set; } = false;

        /// <summary>
        /// The database settings start with a local address and empty name, user and password.
        /// </summary>
        [IniConventionalAttributes]
        public string Database_IP { get; set; } = "127.0.0.1";

        [IniConventionalAttributes]
        public string Database_Loginpassword { get; set; } = string.Empty;

        [IniConventionalAttributes]
        public string Database_LoginUserNam { get; set; } = string.Empty;

        [IniConventionalAttributes]
        public string Database_Name { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to 1433.
        /// </summary>
        [IniConventionalAttributes]
        public int Database_port { get; set; } = 1433;

        [IniConventionalAttributes]
        public int DecisionResultNotStarted { get; set; } = 0;

        /// <summary>
        /// Dictionaries keyed by an int number. Each starts empty, and CheckValid recreates any
        /// that a load leaves null.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, string> dicDevIDRename { get; set; } = new Dictionary<int, string>();

        [IniConventionalAttributes]
        public Dictionary<int, string> dicFixbarcodePath { get; set; } = new Dictionary<int, string>();

        [IniConventionalAttributes]
        public Dictionary<int, string> dicFixIDRename { get; set; } = new Dictionary<int, string>();

        [IniConventionalAttributes]
        public Dictionary<int, FixType.ProcessType> dicFixProcessType { get; set; } = new Dictionary<int, FixType.ProcessType>();

        [IniConventionalAttributes]
        public Dictionary<int, string> dicFixStepPath { get; set; } = new Dictionary<int, string>();

        /// <summary>
        /// Keyed by PlcStatus.type, like dicplcStatusSignalField below, which holds a signal list
        /// per status.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<PlcStatus.type, string> dicPlcStatusCustomTitle { get; set; } = new Dictionary<PlcStatus.type, string>();

        [IniConventionalAttributes]
        public Dictionary<PlcStatus.type, List<PlcStateSignal>> dicplcStatusSignalField { get; set; } = new Dictionary<PlcStatus.type, List<PlcStateSignal>>();

        /// <summary>
        /// Keyed by LineStatusProgress.alStatusProgress, the same values that listalStatusProgress
        /// holds.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<LineStatusProgress.alStatusProgress, int> dicTimeInterval { get; set; } = new Dictionary<LineStatusProgress.alStatusProgress, int>();

        [IniConventionalAttributes]
        public string DispatchServiceAddress_R7WCF { get; set; } = string.Empty;

        /// <summary>
        /// ExportInterval defaults to 10 and ExportThreadCnt to 1.
        /// </summary>
        [IniConventionalAttributes]
        public int ExportInterval { get; set; } = 10;

        [IniConventionalAttributes]
        public int ExportThreadCnt { get; set; } = 1;

        /// <summary>
        /// Defaults to the text "ExtensionName", the same name as FixDeviceMapping's ExtensionName
        /// field that GetChlConfig reads.
        /// </summary>
        [IniConventionalAttributes]
        public string ExtendedNaming { get; set; } = "ExtensionName";

        [IniConventionalAttributes]
        public int FanFixCount { get; set; } = 0;

        /// <summary>
        /// Defaults to 8.
        /// </summary>
        [IniConventionalAttributes]
        public int FloorChlCount { get; set; } = 8;

        /// <summary>
        /// The channels a fixture holds: a fixture whose faulted, protected, stopped and not
        /// started channels reach this count has nothing left running to wait for.
        /// </summary>
        [IniConventionalAttributes]
        public int FixChlCount { get; set; } = 8;

        [IniConventionalAttributes]
        public MethodOfObta.GetBarcodeTheWay GetBarcodeMethodOfObta { get; set; }

        [IniConventionalAttributes]
        public GetTemplate.GetBarcodeTemplate GetBarcodeTemplateContent { get; set; }

        [IniConventionalAttributes]
        public MethodOfObta.GetResult GetResultMethodOfObta { get; set; }

        [IniConventionalAttributes]
        public MethodOfObta.GetStepTheWay GetStepMethodOfObta { get; set; }

        [IniConventionalAttributes]
        public GetTemplate.GetStepTemplate GetStepTemplateContent { get; set; }

        /// <summary>
        /// Pressure, vacuum, leak-rate and temperature limits and times below all start at 0 until
        /// set.
        /// </summary>
        [IniConventionalAttributes]
        public double HighVacummH { get; set; } = 0;

        [IniConventionalAttributes]
        public double HighVacummL { get; set; } = 0;

        /// <summary>
        /// The flags below start off (false) until set.
        /// </summary>
        [IniConventionalAttributes]
        public bool InterceptBarcode { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsAutoControl { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsCheckBarcode { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsCheckStep { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsEnterManually { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsEnterTheTrayNumber { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsHistoryExport { get; set; } = false;

        /// <summary>
        /// IsMaxProtectChlCount, IsProtectionChlCount and IsStopChlCount each pair with a count
        /// further down: MaxProtectChlCount, protectionChlCount and stopChlCount. Each count starts
        /// at 0.
        /// </summary>
        [IniConventionalAttributes]
        public bool IsMaxProtectChlCount { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsOpreator { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsPrediction { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsPredictionNgFoolproof { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsPressureDeviationSet { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsPrintInterfaInfo { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsProtectionChlCount { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsRetestUseRetestPrt { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsStopChlCount { get; set; } = false;

        [IniConventionalAttributes]
        public bool IsSynchronousWaitDelay { get; set; } = false;

        [IniConventionalAttributes]
        public double LeakRateDelayTime { get; set; } = 0;

        [IniConventionalAttributes]
        public double LeakRateMaintainTime { get; set; } = 0;

        [IniConventionalAttributes]
        public double LeakRatePressH { get; set; } = 0;

        [IniConventionalAttributes]
        public double LeakRatePressL { get; set; } = 0;

        [IniConventionalAttributes]
        public double LeakRateSteadyTime { get; set; } = 0;

        [IniConventionalAttributes]
        public double LeakRateVacuumTime { get; set; } = 0;

        [IniConventionalAttributes]
        public double LeakRateVacuumValue { get; set; } = 0;

        [IniConventionalAttributes]
        public double LeakRateValue { get; set; } = 0;

        /// <summary>
        /// Each list starts empty, and CheckValid recreates any that a load leaves null.
        /// </summary>
        [IniConventionalAttributes]
        public List<LineStatusProgress.alStatusProgress> listalStatusProgress { get; set; } = new List<LineStatusProgress.alStatusProgress>();

        [IniConventionalAttributes]
        public List<BottomRightButtonItem> listBottomRightButtonItem { get; set; } = new List<BottomRightButtonItem>();

        [IniConventionalAttributes]
        public List<MethodOfObta.ChlStates> listChlStates { get; set; } = new List<MethodOfObta.ChlStates>();

        [IniConventionalAttributes]
        public List<CustomGetResultsParameter> listcustomGetResultsParameters { get; set; } = new List<CustomGetResultsParameter>();

        [IniConventionalAttributes]
        public List<MethodOfObta.DatabaseType> listDatabaseType { get; set; } = new List<MethodOfObta.DatabaseType>();

        [IniConventionalAttributes]
        public List<eCustomCodes> listeCustomCodes { get; set; } = new List<eCustomCodes>();

        /// <summary>
        /// GetChlConfig and the TotalMinFixID, TotalMaxFixID and TotalMaxDev properties read this
        /// table's FixID, DevID and ExtensionName.
        /// </summary>
        [IniConventionalAttributes]
        public List<ConfigInterface.FixDeviceMapping> listFixDeviceMapping { get; set; } = new List<ConfigInterface.FixDeviceMapping>();

        [IniConventionalAttributes]
        public List<GetTemplate.GetBarcodeTemplate> listGetBarcodeTemplate { get; set; } = new List<GetTemplate.GetBarcodeTemplate>();

        [IniConventionalAttributes]
        public List<MethodOfObta.GetBarcodeTheWay> listGetBarcodeTheWay { get; set; } = new List<MethodOfObta.GetBarcodeTheWay>();

        [IniConventionalAttributes]
        public List<MethodOfObta.GetResult> listGetResult { get; set; } = new List<MethodOfObta.GetResult>();

        [IniConventionalAttributes]
        public List<GetTemplate.GetStepTemplate> listGetStepTemplate { get; set; } = new List<GetTemplate.GetStepTemplate>();

        [IniConventionalAttributes]
        public List<MethodOfObta.GetStepTheWay> listGetStepTheWay { get; set; } = new List<MethodOfObta.GetStepTheWay>();

        [IniConventionalAttributes]
        public List<MainOutShowItem> listMainOutShowItem { get; set; } = new List<MainOutShowItem>();

        [IniConventionalAttributes]
        public List<MethodOfObta.MESType> listMESType { get; set; } = new List<MethodOfObta.MESType>();

        [IniConventionalAttributes]
        public List<PlcStatus.type> listPlcStatusDisplay { get; set; } = new List<PlcStatus.type>();

        [IniConventionalAttributes]
        public List<PlcStatus.type> listPlcStatustype { get; set; } = new List<PlcStatus.type>();

        [IniConventionalAttributes]
        public List<MethodOfObta.ThrowUpType> listThrowUpType { get; set; } = new List<MethodOfObta.ThrowUpType>();

        [IniConventionalAttributes]
        public List<MethodOfObta.WCFType> listWCFType { get; set; } = new List<MethodOfObta.WCFType>();

        [IniConventionalAttributes]
        public string LocalbarcodePath { get; set; } = string.Empty;

        [IniConventionalAttributes]
        public string LocalBaseStation_R7WCF { get; set; } = string.Empty;

        [IniConventionalAttributes]
        public string LocalStepPath { get; set; } = string.Empty;

        [IniConventionalAttributes]
        public int MaxProtectChlCount { get; set; } = 0;

        [IniConventionalAttributes]
        public bool MESAnalogDocking { get; set; } = false;

        [IniConventionalAttributes]
        public int MESuserID_R7MES { get; set; } = 0;

        [IniConventionalAttributes]
        public MethodOfObta.FixtureProcessType MethodOfObtaMethodOfObta { get; set; }

        [IniConventionalAttributes]
        public int nMiniCellPlusType { get; set; } = 0;

        [IniConventionalAttributes]
        public int nOperationID_R7MES { get; set; } = 0;

        /// <summary>
        /// Defaults to 1.
        /// </summary>
        [IniConventionalAttributes]
        public int OKJudgResult { get; set; } = 1;

        /// <summary>
        /// OneFixfloorCount and OneUnitFewLines default to 1, as does Units.
        /// </summary>
        [IniConventionalAttributes]
        public int OneFixfloorCount { get; set; } = 1;

        [IniConventionalAttributes]
        public int OneUnitFewLines { get; set; } = 1;

        [IniConventionalAttributes]
        public double OutTime { get; set; } = 0;

        [IniConventionalAttributes]
        public int PredictionNgChlSet { get; set; } = 0;

        [IniConventionalAttributes]
        public double PressPrtDelayTime { get; set; } = 0;

        [IniConventionalAttributes]
        public double PressureDeviation { get; set; } = 0;

        [IniConventionalAttributes]
        public int protectionChlCount { get; set; } = 0;

        [IniConventionalAttributes]
        public string ProvideServiceAddress_R7WCF { get; set; } = string.Empty;

        [IniConventionalAttributes]
        public double SlightH { get; set; } = 0;

        [IniConventionalAttributes]
        public double SlightL { get; set; } = 0;

        /// <summary>
        /// Device and fixture numbering both start at 1 by default.
        /// </summary>
        [IniConventionalAttributes]
        public int StartingDevID { get; set; } = 1;

        [IniConventionalAttributes]
        public int StartingFixture { get; set; } = 1;

        [IniConventionalAttributes]
        public int stopChlCount { get; set; } = 0;

        [IniConventionalAttributes]
        public string strExportPath { get; set; } = string.Empty;

        [IniConventionalAttributes]
        public string strNewProjectName { get; set; } = string.Empty;

        [IniConventionalAttributes]
        public string strOperator { get; set; } = string.Empty;

        [IniConventionalAttributes]
        public string strPredictionStepPath { get; set; } = string.Empty;

        [IniConventionalAttributes]
        public double SynchronizationWaitTime { get; set; } = 0;

        [IniConventionalAttributes]
        public double TempCheckH { get; set; } = 0;

        [IniConventionalAttributes]
        public double TempCheckL { get; set; } = 0;

        /// <summary>
        /// A byte, 0 by default.
        /// </summary>
        [IniConventionalAttributes]
        public byte TransferMode { get; set; } = 0;

        [IniConventionalAttributes]
        public int Units { get; set; } = 1;

        [IniConventionalAttributes]
        public bool WCFAnalogDocking { get; set; } = false;
        #endregion

        #region methods
        /// <summary>
        /// The channels of one fixture (nFixIndex from 0). When a device drives several fixtures the
        /// list holds the channels of each place on a device (FixID = place, from 1), and the
        /// fixture takes those of its place (its ExtensionName in listFixDeviceMapping); otherwise
        /// every fixture has the whole list.
        /// </summary>
        public List<FixtureConfig> GetChlConfig(int nFixIndex)
        {
            // Used only when one device drives several fixtures. Otherwise the mapping table is
            // not consulted.
            if (OneZwjSomeFix)
            {
                // Fixture numbers in the mapping start at 1, so index 0 looks up FixID 1.
                int nFixID = nFixIndex + 1;
                ConfigInterface.FixDeviceMapping mapping = listFixDeviceMapping.FirstOrDefault(f => f.FixID == nFixID);
                // Example: nFixIndex 2 looks up FixID 3. If that mapping's ExtensionName is 2, the
                // rows with FixID 2 are returned. If FixID 3 has no mapping, place 1 is used.
                int nPlace = mapping != null ? mapping.ExtensionName : 1;
                // Sorted by Index so channel order does not depend on list order. A place with no
                // rows gives an empty list.
                return ListFixtureConfig.Where(f => f.FixID == nPlace).OrderBy(f => f.Index).ToList();
            }
            // Each call returns a new list, so reordering or removing from it leaves
            // ListFixtureConfig as it is. The items themselves are shared.
            return ListFixtureConfig.OrderBy(f => f.Index).ToList();
        }

        /// <summary>The lowest and highest fixture number and the highest device number of the fixture table.</summary>
        [IniNotProcessedAttributes]
        public int TotalMinFixID
        {
            // With an empty table the minimum is 1 and the maximum 0, so a loop from TotalMinFixID
            // to TotalMaxFixID runs zero times.
            get { return listFixDeviceMapping.Count > 0 ? listFixDeviceMapping.Min(f => f.FixID) : 1; }
        }

        [IniNotProcessedAttributes]
        public int TotalMaxFixID
        {
            get { return listFixDeviceMapping.Count > 0 ? listFixDeviceMapping.Max(f => f.FixID) : 0; }
        }

        [IniNotProcessedAttributes]
        public int TotalMaxDev
        {
            // The highest DevID, or 0 when the table is empty.
            get { return listFixDeviceMapping.Count > 0 ? listFixDeviceMapping.Max(f => f.DevID) : 0; }
        }

        /// <summary>
        /// Puts loaded settings in order: an empty collection where a file had none, and at least
        /// one row in the easy entry form.
        /// </summary>
        public void CheckValid()
        {
            // Walks every public instance property by reflection, including ones that are not
            // stored in the ini.
            foreach (PropertyInfo pinfo in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Skips read-only properties such as the Total ones, and properties that already
                // hold a value, so loaded data is never replaced.
                if (!pinfo.CanWrite || pinfo.GetValue(this, null) != null)
                {
                    continue;
                }
                Type t = pinfo.PropertyType;
                // Only List<> and Dictionary<,> types are filled. A null string, font or other
                // object stays null.
                if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(List<>) || t.GetGenericTypeDefinition() == typeof(Dictionary<,>)))
                {
                    // Activator calls the parameterless constructor, which gives an empty
                    // collection.
                    pinfo.SetValue(this, Activator.CreateInstance(t), null);
                }
            }
            // Example: a file holding 0 or -3 for nEasyModeRows loads as 1.
            if (nEasyModeRows < 1)
            {
                nEasyModeRows = 1;
            }
        }
        #endregion

        #region static
        /// <summary>The file a start mode's settings are kept in.</summary>
        public static string ConfigPath(string strFileName)
        {
            // The result is ConfigDir, a backslash, the mode name and the suffix.
            return BTS.ConfigDir() + @"\" + strFileName + AutoLineConfigPlusApp + ".iconf";
        }

        /// <summary>Writes the settings to the start mode's file.</summary>
        public static void SaveConfig(AutoLineConfigPlus configPlus, string strFileName)
        {
            try
            {
                // Errors are logged and swallowed, so the caller cannot tell whether the save
                // failed.
                SaveConfigByini(configPlus, ConfigPath(strFileName));
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>The start mode's settings; new settings when it has none yet.</summary>
        public static AutoLineConfigPlus LoadConfig(string strFileName)
        {
            string strPath = ConfigPath(strFileName);
            // A missing file gives defaults, without an error or a log entry.
            if (!File.Exists(strPath))
            {
                return new AutoLineConfigPlus();
            }
            try
            {
                return LoadConfigByIni(strPath);
            }
            catch (Exception err)
            {
                // A file that cannot be read is logged and gives defaults, so to the caller it
                // looks like a fresh setup.
                LogFile.LogErr(err.ToString());
                return new AutoLineConfigPlus();
            }
        }

        /// <summary>Writes the settings to an ini file (also the export of the settings dialog).</summary>
        public static void SaveConfigByini(AutoLineConfigPlus configPlus, string strAppPath)
        {
            if (configPlus == null)
            {
                // Null settings write nothing, and any existing file stays as it was.
                return;
            }
            // Empties ComSaveIni's shared path-and-content dictionary before SaveIniConfig fills
            // it and SaveIni writes it out, so these three calls must run in this order. The ?.
            // skips the clear when the dictionary is null.
            ComSaveIni.dicPathAndContent?.Clear();
            IniAttribute.SaveIniConfig<AutoLineConfigPlus>(configPlus, strAppPath, AutoLineConfigPlusApp, null);
            ComSaveIni.SaveIni(strAppPath);
        }

        /// <summary>Reads settings from an ini file; keys the file lacks keep their defaults.</summary>
        public static AutoLineConfigPlus LoadConfigByIni(string strAppPath)
        {
            // Runs before LoadIniConfig, which reads this path's keys into a new object whose
            // initializers supply the defaults.
            IniAttribute.LoadAllConfigParams(strAppPath);
            AutoLineConfigPlus configPlus = IniAttribute.LoadIniConfig<AutoLineConfigPlus>(new AutoLineConfigPlus(), strAppPath, AutoLineConfigPlusApp, null);
            // Replaces collections left null by the load with empty ones and corrects the
            // easy-form row count before the object is returned.
            configPlus.CheckValid();
            return configPlus;
        }
        #endregion

        /// <summary>
        /// The formation runs with the pressure-change protection flows (the protection window
        /// offers them for the formation start mode).
        /// </summary>
        [IniConventionalAttributes]
        public bool IsPresChgeFormation { get; set; } = false;
    }
}
