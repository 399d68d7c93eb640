/*
 * Test step kinds for DataContract serialization, with base values 0 to 3 and 100 to 118. Many
 * extra names are aliases that share a value, and those aliases carry no EnumMember, so only the
 * marked names are data-contract members.
 */
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service;

[DataContract]
public enum StepType
{
    [EnumMember]
    Unknow = 0,

    [EnumMember]
    Rest = 1,

    [EnumMember]
    Ocv = 2,

    [EnumMember]
    Dcir = 3,

    /// <summary>
    /// ChargeCurrent is 100 and the members after it count up, so DischargeResistance is 109, just
    /// below 充电搁置 at 110.
    /// </summary>
    [EnumMember]
    ChargeCurrent = 100,
    [EnumMember]
    DischargeCurrent,
    [EnumMember]
    ChargeVoltage,
    [EnumMember]
    DischargeVoltage,
    [EnumMember]
    ChargeCurrentVoltage,
    [EnumMember]
    DischargeCurrentVoltage,
    [EnumMember]
    ChargePower,
    [EnumMember]
    DischargePower,
    [EnumMember]
    ChargeResistance,
    [EnumMember]
    DischargeResistance,
    静置 = Rest,
    恒流充 = ChargeCurrent,
    恒流放 = DischargeCurrent,
    恒压充 = ChargeVoltage,
    恒压放 = DischargeVoltage,
    恒流恒压充 = ChargeCurrentVoltage,
    恒流恒压放 = DischargeCurrentVoltage,
    /// <summary>
    /// 恒流内阻 maps to Dcir (3), not to ChargeResistance.
    /// </summary>
    恒流内阻 = Dcir,
    [EnumMember]
    充电搁置 = 110,
    [EnumMember]
    放电搁置 = 111,
    [EnumMember]
    反向恒流放电 = 112,
    [EnumMember]
    反向恒压放电 = 113,
    [EnumMember]
    混合 = 114,
    [EnumMember]
    混合放 = 115,
    Unkown = Unknow,
    CC_Chg = ChargeCurrent,
    CC_DChg = DischargeCurrent,
    CV_Chg = ChargeVoltage,
    CV_DChg = DischargeVoltage,
    CCCV_Chg = ChargeCurrentVoltage,
    CCCV_DChg = DischargeCurrentVoltage,
    /// <summary>
    /// Char_DCR and DChg_DCR map to the resistance steps 108 and 109, not to Dcir.
    /// </summary>
    Char_DCR = ChargeResistance,
    DChg_DCR = DischargeResistance,
    [EnumMember]
    GOTO = 116,
    [EnumMember]
    Step_Reserv9 = 117,
    [EnumMember]
    Step_Reserv10 = 118,
    // The name 017's btsTestSetting gives the step a missing type defaults to.
    Standby = Rest,
}
