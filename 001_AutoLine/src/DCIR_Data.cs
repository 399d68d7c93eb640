using System;

namespace AutoLine
{
    /// <summary>
    /// One cell's resistance-test summary record. Every value is a string, numbers and times
    /// included, so whoever fills it decides format and units. Field names are the serialized keys,
    /// so renaming one changes the serialized record. DEFECT stays empty for OK cells.
    /// </summary>
    [Serializable]
    public class DCIR_Data
    {
        /// <summary>
        /// 电芯条码
        /// </summary>
        public string CELL_ID;

        /// <summary>
        /// 型号
        /// </summary>
        public string TYPE_NO;

        /// <summary>
        /// 设备编号
        /// </summary>
        public string EQUIP_NO;

        /// <summary>
        ///  托盘条码：工装上电芯信息组成的唯一标识，目前可使用NW_PACK_NO
        /// </summary>
        public string TRAY_ID;

        /// <summary>
        /// 通道号
        /// </summary>
        public string CHANNEL;

        /// <summary>
        ///  BIS Step关键参数 Step初V
        /// </summary>
        public string VT1;

        /// <summary>
        /// BIS Step关键参数 Step末V
        /// </summary>
        public string VT2;
        /// <summary>
        /// BIS Step关键参数
        /// </summary>
        public string DCHG_TIME;
        /// <summary>
        /// BIS Step关键参数
        /// </summary>
        public string END_CURR;
        /// <summary>
        /// JIG87传过来的温度
        /// </summary>
        public string TEMPERATURE;
        /// <summary>
        /// BIS Set关键参数 步骤1放电DCIR
        /// </summary>
        public string C_DCIR;
        /// <summary>
        /// BIS Set关键参数 Set结束的Step号+1
        /// </summary>
        public string CHG_TIME;
        /// <summary>
        /// 分析得出的差值
        /// </summary>
        public string DELTA_V;
        /// <summary>
        /// BIS Step关键参数 Step放电容量
        /// </summary>
        public string CAPACITY;

        /// <summary>
        ///  缺陷代码，NG时填写，OK时为空
        /// </summary>
        public string DEFECT;
        /// <summary>
        ///  测试开始时间
        /// </summary>
        public string PROC_DATE_S;
        /// <summary>
        ///  测试结束时间
        /// </summary>
        public string PROC_DATE_E;
        /// <summary>
        /// 录入时间，notnull，目前可使用PROC_DATE_E
        /// </summary>
        public string UPT_DATE;
        /// <summary>
        ///  包间DCIR内阻变化
        /// </summary>
        public string NCR;
        /// <summary>
        /// 包间DCIR内阻变化的最大值，数据库中的NG判定
        /// </summary>
        public string NCRMAX;
        /// <summary>
        /// 包间DCIR内阻变化的最小值，数据库中的NG判定
        /// </summary>
        public string NCRMIN;
        /// <summary>
        ///  包间DCIR内阻
        /// </summary>
        public string DCIR;
        /// <summary>
        /// 电芯需要判定OK还是NG，数据库中的NG判定
        /// </summary>
        public string NG_OK;
    }
}
