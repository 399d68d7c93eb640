namespace AutoLineLogistics.Process.Export.Customize
{
    ///<summary>
    /// 记录每个通道的工步信息的类
    /// </summary>
    /// 为了输出的成品的时间格式显示统一，输出excel成品里时分秒的内容，都以字符串的形式输出
   public class StepInfoData
    {
        /// <summary>
        /// 记录
        /// </summary>
        public uint testID{ get; set; }
        /// <summary>
        /// 夹具通道序号=通道序号+1
        /// </summary>
        public int chlIndexID { get; set; }
        /// <summary>
        /// 设备序号
        /// </summary>
        public int devID { get; set; }
        /// <summary>
        /// 单元序号
        /// </summary>
        public int UnitID { get; set; }
        /// <summary>
        /// 通道序号
        /// </summary>
        public int chlID { get; set; }
        /// <summary>
        /// 步次设备名
        /// </summary>
        public string dev_unit_chl
        {
            // Example: devID 3, UnitID 1, chlID 8 give "3_1_8".
            get { return $"{devID}_{UnitID}_{chlID}"; }
        }
        /// <summary>
        /// 循环ID
        /// </summary>
        public string CycleNumber { get; set; }
        /// <summary>
        /// StepID为当前工步索引，与StepIndex相同
        /// </summary>
        public string strStepID { get; set; }
        /// <summary>
        /// 原始工步ID
        /// </summary>
        public string OriginalStepID { get; set; }
        /// <summary>
        /// 状态、工步类型
        /// </summary>
        public string strStatus { get; set; }
        /// <summary>
        /// 开始电压
        /// </summary>
        public string StartVoltage { get; set; }
        /// <summary>
        /// 结束电压
        /// </summary>
        public string EndVoltage { get; set; }
        /// <summary>
        /// 开始电流
        /// </summary>
        public string StartCurrent { get; set; }
        /// <summary>
        /// 结束电流
        /// </summary>
        public string EndCurrent { get; set; }
        /// <summary>
        /// 容量
        /// </summary>
        public string Capacity { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public string RelativeTime { get; set; }
        /// <summary>
        ///真实的绝对时间:开始时间+时间的值
        /// </summary>
        public string AbsoluteTime { get; set; }
        /// <summary>
        /// 净放电容量
        /// </summary>
        public string NetDischargeCapacity { get; set; }
        /// <summary>
        /// 充电容量
        /// </summary>
        public string ChargeCapacity { get; set; }
        /// <summary>
        /// 放电容量
        /// </summary>
        public string DischargeCapacity { get; set; }
        /// <summary>
        /// 净放电能量
        /// </summary>
        public string NetDischargeEnergy { get; set; }
        /// <summary>
        /// 充电能量
        /// </summary>
        public string ChargeEnergy { get; set; }
        /// <summary>
        /// 放电能量
        /// </summary>
        public string DischargeEnergy { get; set; }
        /// <summary>
        /// 批次号
        /// </summary>
        public string BatchNum { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public string BarCode { get; set; }
        /// <summary>
        /// 起始时间
        /// </summary>
        public string StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime { get; set; }
        /// <summary>
        /// 开始温度
        /// </summary>
        public string StartTemp { get; set; }
        /// <summary>
        /// 结束温度
        /// </summary>
        public string EndTemp { get; set; }
        /// <summary>
        /// 平均温度
        /// </summary>
        public string EveTemp { get; set; }
        /// <summary>
        /// 能量
        /// </summary>
        public string Energy { get; set; }
        /// <summary>
        /// 恒流比
        /// </summary>
        public string ConstantCurrentRatio { get; set; }
        /// <summary>
        /// 批次备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 平均电压
        /// </summary>
        public string EveVlot { get; set; }
        /// <summary>
        /// 开始压力
        /// </summary>
        public string StartPress { get; set; }
        /// <summary>
        /// 结束压力
        /// </summary>
        public string EndPress { get; set; }
        /// <summary>
        /// 平均压力
        /// </summary>
        public string EvePress { get; set; }
        /// <summary>
        /// 这一步的时间（单位分钟）
        /// </summary>
        public string TimeConsum { get; set; }
        /// <summary>
        /// 中值电压
        /// </summary>
        public string MidVolt { get; set; }
    }
}
