/*
 * Calibration step kinds for data contracts, numbered 1 to 8; zero, the default, is not a member.
 */
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service.WXA123;

[DataContract]
public enum CaliStepType
{
    [EnumMember]
    CC = 1, //恒流
    [EnumMember]
    CV = 2, //恒压
    [EnumMember]
    DV = 3, //放压
    [EnumMember]
    DC = 4, //放流
    [EnumMember]
    StepVolt = 5,
    [EnumMember]
    StepCurr = 6,
    [EnumMember]
    StepBoxTemp = 7,
    [EnumMember]
    StepBoxValue = 8,
}
