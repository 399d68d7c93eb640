// Stands in for the BtsServer service: the line PLC attached to the device (SimPlc), and its
// status as the server pushes it.
using BTSCS;
using Common;

namespace BtsServer
{
    public partial class SimDevice
    {
        public SimPlc Plc = new SimPlc();

        public ProtocPLCStatus BuildPlcStatus()
        {
            if (IsM2Plc) return BuildPlcStatusM2();
            PLCStatusMiniCellInfo.Builder mini = PLCStatusMiniCellInfo.CreateBuilder()
                .SetConnectStatus((int)Device.PlcBase.ConnectType.Connect);
            foreach (short p in Plc.Pressure)
            {
                mini.AddPressure(p);
            }
            foreach (short s in Plc.Status)
            {
                mini.AddStatus((ushort)s);
            }
            return ProtocPLCStatus.CreateBuilder()
                .SetDevType(DevType)
                .SetDevID(DevID)
                .SetPLCDeviceType((int)Device.PlcType.MiniCell)
                .SetConnectStatus((int)Device.PlcBase.ConnectType.Connect)
                .SetPLCStatusMiniCell(mini.Build())
                .Build();
        }
    }
}
