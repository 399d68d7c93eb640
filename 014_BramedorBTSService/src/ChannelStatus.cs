using System.Runtime.Serialization;

namespace Bramedor.BTS.Service;

/// <summary>
/// Per-channel state; NA marks a channel that is neither passed nor failed.
/// </summary>
[DataContract]
public enum ChannelStatus
{
    [EnumMember]
    OK = 0,
    [EnumMember]
    Failed = 1,
    [EnumMember]
    NA = 2,
}
