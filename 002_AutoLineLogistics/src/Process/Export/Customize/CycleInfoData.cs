/*
 * Holds one exported row per cycle of one channel's test: the test and channel identifiers, the
 * barcode, and the cycle number, charge capacity, discharge capacity and capacity retention as
 * preformatted strings. GetCycleInfoData creates one instance for each cycle statistic and fills
 * it. The text fields start as empty strings rather than "-", so a field left unset exports as
 * blank.
 */
namespace AutoLineLogistics.Process.Export.Customize
{
    /// <summary>
    /// 循环层数据
    /// </summary>
    public class CycleInfoData
    {
        #region 基本

        public uint testID { get; set; }

        /// <summary>
        /// 自定义界面index+1
        /// </summary>
        public int chlIndexID { get; set; }

        public int devID
        {
            get;
            set;
        }

        public int UnitID
        {
            get;
            set;
        }

        public int chlID
        {
            get;
            set;
        }

        /// <summary>
        /// Built fresh on every read from the three ids and has no setter; devID 1, UnitID 2, chlID
        /// 3 gives "1_2_3".
        /// </summary>
        public string dev_unit_chl
        {
            get
            {
                return string.Format("{0}_{1}_{2}", devID, UnitID, chlID);
            }
        }
        
        #endregion

        /// <summary>
        /// 条码
        /// </summary>
        public string strBarcode
        {
            get;
            set;
        } = "";

        /// <summary>
        /// 循环层单次循环的循环数
        /// </summary>
        public string strCycleNumber
        {
            get;
            set;
        } = "";

        /// <summary>
        /// 循环层单次循环的充电容量
        /// </summary>
        public string strChargingCapacity
        {
            get;
            set;
        } = "";

        /// <summary>
        /// 循环层单次循环的放电容量
        /// </summary>
        public string strDischargeCapacity
        {
            get;
            set;
        } = "";

        /// <summary>
        /// 容量保持率
        /// </summary>
        public string strDischargeCapacityDecayRate
        {
            // Filled as a percentage of the first cycle's discharge capacity, so the first row of
            // a channel reads "100.0000".
            get;
            set;
        } = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        public CycleInfoData(){}
    }
}
