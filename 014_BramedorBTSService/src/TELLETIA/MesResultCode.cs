using System.Runtime.Serialization;

namespace Bramedor.BTS.Service.TELLETIA;

/// <summary>
/// Serialized as uint on the wire; zero is the only success value, so callers can test for nonzero.
/// </summary>
[DataContract]
public enum MesResultCode : uint
{
    /// <summary>
    /// no error occurred
    /// </summary>
    [EnumMember]
    Success = 0,

    /// <summary>
    /// local fail
    /// </summary>
    [EnumMember]
    LocalFail = 1,

    /// <summary>
    /// network fail
    /// </summary>
    [EnumMember]
    NetworkFail = 2,

    /// <summary>
    /// unknow fail
    /// </summary>
    [EnumMember]
    UnknowFail = 3
}
