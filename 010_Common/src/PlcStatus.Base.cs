namespace Common
{
    /// <summary>
    /// The status names are those of a PLC status: the device's line PLC status
    /// (Device.PlcStatus) is one, with its connection state.
    /// </summary>
    public partial class PlcStatus : Device.PlcBase
    {
    }
}
