using System.Runtime.Serialization;

namespace Bramedor.BTS.Service;

/// <summary>
/// No explicit values, so Success is 0, Failure 1 and Exception 2; reordering changes the wire
/// values.
/// </summary>
[DataContract]
public enum ResultCode
{
    /// <summary>
    /// 成功！
    /// </summary>
    [EnumMember]
    Success,
    
    /// <summary>
    /// 失败！
    /// </summary>
    [EnumMember]
    Failure,
    
    /// <summary>
    /// 异常！
    /// </summary>
    [EnumMember]
    Exception,

    // The names the engine answers the service with (AutoLine's ServiceResult replies).
    SUCCESS = Success,
    Failed = Failure,
    ERROR = Failure
}
