using System;

namespace AutoLine
{
    /// <summary>
    /// One row per test step of a cell, sharing CELL_ID and TYPE_NO with DCIR_Data. Step numbers
    /// and temperatures are strings too, so comparing STEP_NO as text puts "10" before "2"; parse
    /// values before sorting or comparing.
    /// </summary>
    [Serializable]
    public class DCIR_STEP_Data
    {
        /// <summary>
        ///  电芯条码
        /// </summary>
        public string CELL_ID;
        /// <summary>
        ///  型号
        /// </summary>
        public string TYPE_NO;
        /// <summary>
        ///  电芯测试中的Step序号，唯一
        /// </summary>
        public string STEP_NO;
        /// <summary>
        ///  电芯测试中的Set序号，暂填0
        /// </summary>
        public string PROC_NO;
        /// <summary>
        ///  BIS Step数据，Step初V
        /// </summary>
        public string VOLTAGE;
        /// <summary>
        /// BIS Step数据
        /// </summary>
        public string CAPACITY;
        /// <summary>
        /// BIS Step数据
        /// </summary>
        public string END_CURRENT;
        /// <summary>
        /// BIS Step数据
        /// </summary>
        public string STEP_TIME;
        /// <summary>
        /// JIG87传过来的1号热电偶温度
        /// </summary>
        public string JIG_T01;
        /// <summary>
        /// JIG87传过来的2号热电偶温度
        /// </summary>
        public string JIG_T02;
        /// <summary>
        /// JIG87传过来的3号热电偶温度
        /// </summary>
        public string JIG_T03;
        /// <summary>
        /// JIG87传过来的4号热电偶温度
        /// </summary>
        public string JIG_T04;
        /// <summary>
        /// JIG87传过来的5号热电偶温度
        /// </summary>
        public string JIG_T05;
        /// <summary>
        /// JIG87传过来的六个温感中的最大值
        /// </summary>
        public string JIG_Tmax;
        /// <summary>
        /// JIG87传过来的六个温感中的最小值
        /// </summary>
        public string JIG_Tmin;
        /// <summary>
        /// JIG87传过来的六个温感中的平均值
        /// </summary>
        public string JIG_Tave;
        /// <summary>
        ///  目前NULL
        /// </summary>
        public string CAPAT;
        /// <summary>
        /// BIS Step数据
        /// </summary>
        public string CELL_STATUS;
        /// <summary>
        /// 统计日期
        /// </summary>
        public string UPT_TIME;
    }
}
