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
    // The states the line's callers also read: a channel in use or scrapped (not to start),
    // approved (GOOD), and the channel switch of the line's channel sheet (ENABLE, DISABLE).
    [EnumMember]
    InUse = 3,
    [EnumMember]
    Scrapped = 4,
    [EnumMember]
    GOOD = 5,
    [EnumMember]
    DISABLE = 6,
    [EnumMember]
    ENABLE = 7,
}
