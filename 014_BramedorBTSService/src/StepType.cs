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
    /// Active steps start at 100 and the following members count up from it, so DischargeResistance
    /// is 109.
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
}
