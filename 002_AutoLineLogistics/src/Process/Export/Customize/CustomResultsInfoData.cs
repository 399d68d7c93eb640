namespace AutoLineLogistics.Process.Export.Customize
{
    /// <summary>
    /// 自定义结果数据
    /// </summary>
    public class CustomResultsInfoData
    {
        #region 属性

        public uint testID { get; set; }

        /// <summary>
        /// 自定义界面index
        /// </summary>
        public int chlIndexID { get; set; }

        /// <summary>
        /// 通道
        /// </summary>
        public int devID
        {
            get;
            set;
        }

        /// <summary>
        /// 通道
        /// </summary>
        public int unitID
        {
            get;
            set;
        }

        /// <summary>
        /// 通道
        /// </summary>
        public int chlID
        {
            get;
            set;
        }

        /// <summary>
        /// Combined device, unit and channel key, e.g. device 1, unit 2, channel 3 gives "1_2_3".
        /// </summary>
        public string dev_unit_chl
        {
            get
            {
                return string.Format("{0}_{1}_{2}", devID, unitID, chlID);
            }
        }

        /// <summary>
        /// 条码
        /// </summary>
        public string barcode
        {
            // Text columns default to "-" so checks that did not run export a placeholder rather
            // than an empty cell.
            get;
            set;
        } = "-";

        /// <summary>
        /// 开始时间
        /// </summary>
        public string startTime
        {
            get;
            set;
        } = "-";
        /// <summary>
        /// 结束时间
        /// </summary>
        public string endTime
        {
            get;
            set;
        } = "-";

        /// <summary>
        /// 含指定工步电压
        /// </summary>
        public string Voltage_1
        {
            get;
            set;
        } = "-";
        /// <summary>
        /// 电压区间
        /// </summary>
        public string SortingVoltage_1
        {
            get;
            set;
        } = "-";
        /// <summary>
        /// 含指定工步电压结果
        /// </summary>
        public string VoltageResult_1
        {
            get;
            set;
        } = "-";
        /// <summary>
        /// 电压合并字符串
        /// </summary>
        public string Voltage_1_allstr
        {
            get;
            set;
        } = "-";

        /// <summary>
        /// 截至该工步(累加)容量
        /// </summary>
        public string Capacity_1
        {
            get;
            set;
        } = "-";
        /// <summary>
        /// 容量区间
        /// </summary>
        public string SortingCapacity_1
        {
            get;
            set;
        } = "-";
        /// <summary>
        /// 截止该工步(累加)容量结果
        /// </summary>
        public string CapacityResult_1
        {
            get;
            set;
        } = "-";
        /// <summary>
        /// 容量合并字符串
        /// </summary>
        public string Capacity_1_allstr
        {
            get;
            set;
        } = "-";

        /// <summary>
        /// 工步数
        /// </summary>
        public string NumberSteps
        {
            get;
            set;
        } = "-";

        /// <summary>
        /// 工步数
        /// </summary>
        public string setupNumberSteps
        {
            get;
            set;
        } = "-";

        /// <summary>
        /// 结果步数
        /// </summary>
        public string StepResult
        {
            get;
            set;
        } = "-";
        /// <summary>
        /// 步数合并字符串
        /// </summary>
        public string StepResult_allstr
        {
            get;
            set;
        } = "-";

        /// <summary>
        /// 条码结果
        /// </summary>
        public bool barcodeResult
        {
            get;
            // Defaults to pass, so a channel with no evaluated checks counts as passing.
            set;
        } = true;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomResultsInfoData(){ }
    }
}
