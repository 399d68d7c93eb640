/*
 * Carries test settings. TestSetting gives the job identity, the tray type and int-keyed maps of
 * battery codes and channel states. It also holds the whole procedure inline: an ordered
 * StepSetting list, a ContactSetting, a ProtectSetting, the sampling interval, temperature limits
 * and calibration info. FileSetting shares the identity and channel maps but replaces the inline
 * procedure with a file path, a FilePathType and a retest flag. Most step and protection limits
 * are nullable, so null means not set and stays distinct from 0. StepType decides which fields of
 * a step apply, as the CCCV, CP, CR, SOH and DCIR notes show.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    /// <summary>
    /// 单步设置
    /// </summary>
    [DataContract]
    public class StepSetting
    {
        /// <summary>
        /// Unlike the parameters below this one is not nullable, so a step whose number was never
        /// assigned serializes as 0.
        /// </summary>
        [DataMember]
        public int StepNo { get; set; }

        /// <summary>
        /// 步骤类型
        /// </summary>
        [DataMember]
        public StepType StepType { get; set; }

        /// <summary>
        /// 步骤电流 单位：毫安
        /// </summary>
        [DataMember]
        public int? Current { get; set; }

        /// <summary>
        /// 步骤电压 单位：毫伏
        /// </summary>
        [DataMember]
        public int? Voltage { get; set; }

        /// <summary>
        /// 步骤功率 单位:毫瓦
        /// </summary>
        [DataMember]
        public int? Power { get; set; }

        /// <summary>
        /// 步骤电阻 单位:毫欧
        /// </summary>
        [DataMember]
        public int? Resistance { get; set; }

        /// <summary>
        /// 步骤持续时间（静置，CCCV，CP，CR步骤时）
        /// </summary>
        [DataMember]
        public decimal? Duration { get; set; }

        /// <summary>
        /// Nullable like Duration. With default DataMember settings a null is written as a nil
        /// element, so a receiver sees it as unset rather than as zero.
        /// </summary>
        [DataMember]
        public decimal? MaxDuration { get; set; }

        /// <summary>
        /// 步骤截至电流（CCCV）
        /// </summary>
        [DataMember]
        public int? StopCurrent { get; set; }

        /// <summary>
        /// 步骤截至电压
        /// </summary>
        [DataMember]
        public int? StopVoltage { get; set; }

        /// <summary>
        /// 步骤截至容量
        /// </summary>
        [DataMember]
        public int? StopCapacity { get; set; }

        /// <summary>
        /// SOH步骤设定SOC
        /// </summary>
        [DataMember]
        public decimal? SOC { get; set; }

        /// <summary>
        /// DCIR电压正偏压
        /// </summary>
        [DataMember]
        public int? PlusDeltaV { get; set; }

        /// <summary>
        /// DCIR电压负偏压
        /// </summary>
        [DataMember]
        public int? MinusDeltaV { get; set; }

        /// <summary>
        /// DCIR电流正偏流
        /// </summary>
        [DataMember]
        public int? PlusDeltaA { get; set; }

        /// <summary>
        /// DCIR电流负偏流
        /// </summary>
        [DataMember]
        public int? MinusDeltaA { get; set; }

        /// <summary>
        /// DCIR参考温度
        /// </summary>
        [DataMember]
        public decimal? DcirTemp { get; set; }

        /// <summary>
        /// DCIR阻值比例
        /// </summary>
        [DataMember]
        public decimal? DcirResistanceRate { get; set; }

        /// <summary>
        /// DCIR阻值下限
        /// </summary>
        [DataMember]
        public decimal? DcirResistanceMin { get; set; }

        /// <summary>
        /// DCIR阻值上限
        /// </summary>
        [DataMember]
        public decimal? DcirResistanceMax { get; set; }
    }

    /// <summary>
    /// 点检功能设置
    /// </summary>
    [DataContract]
    public class ContactSetting
    {
        /// <summary>
        /// NG次数
        /// </summary>
        [DataMember]
        public int NGNum { get; set; }

        /// <summary>
        /// 反测电压
        /// </summary>
        [DataMember]
        public int ReverseVoltage { get; set; }

        /// <summary>
        /// 充电电流
        /// </summary>
        [DataMember]
        public int ChargeCurrent { get; set; }

        /// <summary>
        /// 充电时长
        /// </summary>
        [DataMember]
        public decimal ChargeTime { get; set; }

        /// <summary>
        /// 结果判定电压范围（下限）
        /// </summary>
        [DataMember]
        public int ResultVoltageMin { get; set; }

        /// <summary>
        /// 结果判定电压范围（上限）
        /// </summary>
        [DataMember]
        public int ResultVoltageMax { get; set; }
    }

    /// <summary>
    /// 保护设置
    /// </summary>
    [DataContract]
    public class ProtectSetting
    {
        /// <summary>
        /// 充电电压下限
        /// </summary>
        [DataMember]
        public int? ChargeVoltageMin { get; set; }

        /// <summary>
        /// 充电电压上限
        /// </summary>
        [DataMember]
        public int? ChargeVoltageMax { get; set; }

        /// <summary>
        /// 充电电流下限
        /// </summary>
        [DataMember]
        public int? ChargeCurrentMin { get; set; }

        /// <summary>
        /// 充电电流上限
        /// </summary>
        [DataMember]
        public int? ChargeCurrentMax { get; set; }

        /// <summary>
        /// 充电容量下限
        /// </summary>
        [DataMember]
        public int? ChargeCapacityMin { get; set; }

        /// <summary>
        /// 充电容量上限
        /// </summary>
        [DataMember]
        public int? ChargeCapacityMax { get; set; }

        /// <summary>
        /// 放电电压下限
        /// </summary>
        [DataMember]
        public int? DischargeVoltageMin { get; set; }

        /// <summary>
        /// 放电电压上限
        /// </summary>
        [DataMember]
        public int? DischargeVoltageMax { get; set; }

        /// <summary>
        /// 放电电流下限
        /// </summary>
        [DataMember]
        public int? DischargeCurrentMin { get; set; }

        /// <summary>
        /// 放电电流上限
        /// </summary>
        [DataMember]
        public int? DischargeCurrentMax { get; set; }

        /// <summary>
        /// 放电容量下限
        /// </summary>
        [DataMember]
        public int? DischargeCapacityMin { get; set; }

        /// <summary>
        /// 放电容量上限
        /// </summary>
        [DataMember]
        public int? DischargeCapacityMax { get; set; }

        /// <summary>
        /// 温升测试检查电压的时间
        /// </summary>
        [DataMember]
        public decimal? ChargeVoltageCheckTime { get; set; }

        /// <summary>
        /// 温升测试电压的检查下限值
        /// </summary>
        [DataMember]
        public int? ChargeVoltageCheckMin { get; set; }

        /// <summary>
        /// 温升测试电压的检查上限值
        /// </summary>
        [DataMember]
        public int? ChargeVoltageCheckMax { get; set; }

        /// <summary>
        /// 温升测试恒流阶段检查的时间
        /// </summary>
        [DataMember]
        public decimal? ChargeConstantCurrentCheckTime { get; set; }

        /// <summary>
        /// 温升测试恒流阶段检查的电压值
        /// </summary>
        [DataMember]
        public int? ChargeConstantCurrentCheckMax { get; set; }

        /// <summary>
        /// 温升测试恒流阶段指定时间检查电压的差值
        /// </summary>
        [DataMember]
        public int? ChargeConstantCurrentDeltaV { get; set; }

        /// <summary>
        /// 温升测试恒压阶段检查的时间
        /// </summary>
        [DataMember]
        public decimal? ChargeConstantVoltageCheckTime { get; set; }

        /// <summary>
        /// 温升测试恒压阶段检查的电流值
        /// </summary>
        [DataMember]
        public int? ChargeConstantVoltageCheckMax { get; set; }

        /// <summary>
        /// 温升测试恒压阶段指定时间检查电流的差值
        /// </summary>
        [DataMember]
        public int? ChargeConstantVoltageDeltaA { get; set; }

        /// <summary>
        /// 温升测试恒压阶段指定时间检查电流的差值的延迟时间
        /// </summary>
        [DataMember]
        public int? ChargeConstantVoltageDeltaADelay { get; set; }

        /// <summary>
        /// 第一步静置的OCV下限电压
        /// </summary>
        [DataMember]
        public int? FirstOcvMin { get; set; }

        /// <summary>
        /// 第一步静置的OCV上限电压
        /// </summary>
        [DataMember]
        public int? FirstOcvMax { get; set; }
    }

    /// <summary>
    /// 基础测试设置
    /// </summary>
    [DataContract]
    public class TestSetting
    {
        /// <summary>
        /// 工步名称
        /// </summary>
        [DataMember]
        public string Proc { get; set; }

        /// <summary>
        /// 工单号
        /// </summary>
        [DataMember]
        public string Ops { get; set; }

        /// <summary>
        /// 电池批号
        /// </summary>
        [DataMember]
        public string Batch { get; set; }

        /// <summary>
        /// 电池类型
        /// </summary>
        [DataMember]
        public string BatteryType { get; set; }

        /// <summary>
        /// 电池CELL
        /// </summary>
        [DataMember]
        public string Cell { get; set; }

        /// <summary>
        /// 工装编码
        /// </summary>
        [DataMember]
        public string TrayCode { get; set; }

        /// <summary>
        /// 工装类型
        /// </summary>
        [DataMember]
        public TrayType TrayType { get; set; }

        /// <summary>
        /// POS-POS
        /// </summary>
        [DataMember]
        public Dictionary<int, string> BatteryCodes { get; set; }

        /// <summary>
        /// POS-开柜启用
        /// </summary>
        [DataMember]
        public Dictionary<int, ChannelStatus> Channels { get; set; }

        /// <summary>
        /// 点检功能设置
        /// </summary>
        [DataMember]
        public ContactSetting ContactSetting { get; set; }

        /// <summary>
        /// 单步设置
        /// </summary>
        [DataMember]
        public List<StepSetting> StepSettings { get; set; }

        /// <summary>
        /// 采样时间间距 单位：秒
        /// </summary>
        [DataMember]
        public decimal SampleTime { get; set; }

        /// <summary>
        /// 保护设置
        /// </summary>
        [DataMember]
        public ProtectSetting ProtectSetting { get; set; }

        /// <summary>
        /// 保护温度
        /// </summary>
        [DataMember]
        public decimal ProtectTemp { get; set; }

        /// <summary>
        /// 触发温度
        /// </summary>
        [DataMember]
        public decimal FireTemp { get; set; }

        /// <summary>
        /// 校准设置
        /// </summary>
        [DataMember]
        public CalibrationInfo CalibrationInfo { get; set; }
    }

    /// <summary>
    /// 文件模式测试设置
    /// </summary>
    [DataContract]
    public class FileSetting
    {
        /// <summary>
        /// 工步名称
        /// </summary>
        [DataMember]
        public string Proc { get; set; }

        /// <summary>
        /// 工单号
        /// </summary>
        [DataMember]
        public string Ops { get; set; }

        /// <summary>
        /// 电池批次
        /// </summary>
        [DataMember]
        public string Batch { get; set; }

        /// <summary>
        /// 电池类型
        /// </summary>
        [DataMember]
        public string BatteryType { get; set; }

        /// <summary>
        /// 电池CELL
        /// </summary>
        [DataMember]
        public string Cell { get; set; }

        /// <summary>
        /// 工装编码
        /// </summary>
        [DataMember]
        public string TrayCode { get; set; }

        /// <summary>
        /// 工装类型
        /// </summary>
        [DataMember]
        public TrayType TrayType { get; set; }

        /// <summary>
        /// POS-POS
        /// </summary>
        [DataMember]
        public Dictionary<int, string> BatteryCodes { get; set; }

        /// <summary>
        /// POS-开柜启用
        /// </summary>
        [DataMember]
        public Dictionary<int, ChannelStatus> Channels { get; set; }

        /// <summary>
        /// 读取文件的模式
        /// </summary>
        [DataMember]
        public FilePathType FilePathType { get; set; }

        /// <summary>
        /// 文件的路径
        /// </summary>
        [DataMember]
        public string FilePath { get; set; }

        /// <summary>
        /// 是否重测
        /// </summary>
        [DataMember]
        public bool IsRetest { get; set; }

        /// <summary>
        /// 保护温度
        /// </summary>
        [DataMember]
        public decimal ProtectTemp { get; set; }

        /// <summary>
        /// 触发温度
        /// </summary>
        [DataMember]
        public decimal FireTemp { get; set; }

        /// <summary>
        /// 校准信息
        /// </summary>
        [DataMember]
        public CalibrationInfo CalibrationInfo { get; set; }
    }
}
