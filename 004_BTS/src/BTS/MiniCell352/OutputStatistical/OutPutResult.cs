/*
 * Plain data holders for production output statistics. OutPutResult summarizes one fixture run:
 * formation, barcode, fixture, total and passing channel counts, source table, unit and
 * end-station mark. OutPutResultItem holds the result of one channel. Every property is a
 * pass-through getter and setter with no validation. Strings start empty rather than null, so
 * readers can use them without null checks, and numbers start at zero. In OutputStatisticsItem
 * each row returned by the formation query fills one OutPutResultItem, and the grid there reads
 * FixChlID, Barcode and Result from it.
 */
using System.Windows.Forms;
using Common;


namespace BTS.MiniCell352.OutputStatistical
{
    /// <summary>
    /// 成品产量统计基本类
    /// </summary>
    public class OutPutResult
    {
        private string _formationName = string.Empty;
        private string _barcode = string.Empty;
        private int _fixID=0;
        /// <summary>
        /// Nothing here keeps OKChlCount at or below ChlCount; whoever sets both must keep that
        /// relation.
        /// </summary>
        private int _ChlCount=0;
        private int _okChlCount=0;
        private string _tableName = string.Empty;
        private int _unitID = 0;
        /// <summary>
        /// Initialized to "", which is the same value as string.Empty used by the other fields.
        /// </summary>
        private string _resNo = "";
        private string _updateTime = string.Empty;

        /// <summary>
        /// 多层码生产的 工装号
        /// </summary>
        public string FormationName
        {
            get { return _formationName; }
            set { _formationName = value; }
        }
        /// <summary>
        /// 条码
        /// </summary>
        public string Barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }
        /// <summary>
        /// 工装ID
        /// </summary>
        public int FixID 
        {
            get { return _fixID; }
            set { _fixID = value; }
        }
        /// <summary>
        /// 通道总数
        /// </summary>
        public int ChlCount 
        {
            get { return _ChlCount; }
            set { _ChlCount = value; }
        }
        /// <summary>
        /// 合格通道数
        /// </summary>
        public int OKChlCount 
        {
            get { return _okChlCount; }
            set { _okChlCount = value; }
        }
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName 
        {
            get { return _tableName; }
            set { _tableName = value; }
        }
        /// <summary>
        /// 机台
        /// </summary>
        public int UnitID 
        {
            get { return _unitID; }
            set { _unitID = value; }
        }
        /// <summary>
        /// 末站标记
        /// </summary>
        public string ResNo 
        {
            get { return _resNo; }
            set { _resNo = value; }
        }

        /// <summary>
        /// Kept as a plain string with no parsing, so its format is whatever the caller supplies.
        /// </summary>
        public string UpdateTime
        {
            get { return _updateTime; }
            set { _updateTime = value; }
        }
    }
    /// <summary>
    /// 成品产量统计明细类
    /// </summary>
    class OutPutResultItem
    {
        /// <summary>
        /// The class has no access modifier, so it is internal and usable only inside this
        /// assembly.
        /// </summary>
        private string _formationName = string.Empty;
        private string _barcode = string.Empty;
        private int _fixID = 0;
        private int _fixChlID = 0;
        private int _devType = 0;
        private int _devID = 0;
        private int _unitID = 0;
        private int _chlID = 0;
        /// <summary>
        /// Unsigned, matching Sql.ParseUInt32, which fills it from the test_id column in
        /// OutputStatisticsItem.
        /// </summary>
        private uint _testID = 0;
        /// <summary>
        /// Holds the raw result code from the result column; IsOK is a separate property and
        /// nothing here derives one from the other.
        /// </summary>
        private int _result = 0;
        private string _updateTime = string.Empty;
        private string _startTime = string.Empty;
        private string _tableName = string.Empty;

        /// <summary>
        /// 工装名
        /// </summary>
        public string FormationName
        {
            get { return _formationName; }
            set { _formationName = value; }
        }
        /// <summary>
        /// 条码
        /// </summary>
        public string Barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }
        /// <summary>
        /// 工装ID
        /// </summary>
        public int FixID 
        {
            get { return _fixID; }
            set { _fixID = value; }
        }
        /// <summary>
        /// 工装通道
        /// </summary>
        public int FixChlID 
        {
            get { return _fixChlID; }
            set { _fixChlID = value; }
        }
        /// <summary>
        /// 设备类型
        /// </summary>
        public int DevType
        {
            get { return _devType; }
            set { _devType = value; }
        }
        /// <summary>
        /// 设备编号
        /// </summary>
        public int DevID 
        {
            get { return _devID; }
            set { _devID = value; }
        }
        /// <summary>
        /// 固定单元编号
        /// </summary>
        public int UintID 
        {
            // Filled from the unit_id column; the property name is used as it stands.
            get { return _unitID; }
            set { _unitID = value; }
        }
        /// <summary>
        /// 设备通道号
        /// </summary>
        public int ChlID 
        {
            get { return _chlID; }
            set { _chlID = value; }
        }
        /// <summary>
        /// 试验ID
        /// </summary>
        public uint TestID
        {
            get { return _testID; }
            set { _testID = value; }
        }
        /// <summary>
        /// 结果
        /// </summary>
        public int Result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// 是否合格
        /// </summary>
        public bool IsOK { get; set; }

        /// <summary>
        /// UpdateTime and StartTime are filled as raw strings from the upd_dt and start_time
        /// columns, with no date parsing.
        /// </summary>
        public string UpdateTime 
        {
            get { return _updateTime; }
            set { _updateTime = value; }
        }
        public string StartTime 
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        /// <summary>
        /// Not a database column: OutputStatisticsItem copies in the table name it queried, so each
        /// item records where it came from.
        /// </summary>
        public string TableName 
        {
            get { return _tableName; }
            set { _tableName = value; }
        }
        public override string ToString()
        {
            // Lists and debugger views show the item by its barcode. An item with no barcode set
            // shows an empty string.
            return this.Barcode ;
        }
    }
}
