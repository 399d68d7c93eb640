/*
 * Data contract for a cell's MES verdict: an overall code and message, plus per-channel results
 * keyed by int.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service.TELLETIA;

[DataContract]
public class MesResult
{
    [DataMember]
    public string Cell { get; set; }
    [DataMember]
    public MesResultCode ResultCode { get; set; }
    [DataMember]
    public string Message { get; set; }
    [DataMember]
    public Dictionary<int, MesChannelResult> ChannelResult { get; set; }
}
