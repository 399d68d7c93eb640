using System.Runtime.Serialization;

namespace Bramedor.BTS.Service;

/// <summary>
/// Implicit values: Normal 0, Calibration 1, Clean 2; order must stay fixed.
/// </summary>
[DataContract]
public enum TrayType
{
    [EnumMember]
    Normal = 0,//正常箱
    
    [EnumMember]
    Calibration,//校准箱
    
    [EnumMember]
    Clean,//通道清理箱

    // The name 017's btsTestSetting gives the default tray type.
    Standard = Normal
}
