// Stands in for BatMes.Device.FC.M2Service.ToolingInfo (BatMes MES client SDK): the data the line's M2
// dispatcher service gives about a tooling (tray); no caller reads any of its members.
using System.Runtime.Serialization;

namespace BatMes.Device.FC.M2Service
{
    [DataContract]
    public class ToolingInfo
    {
    }
}
