// Stands in for the BtsServer service: the line PLC of the M2 auto-line type (PLC_AutoLine_M2) and its status as the
// server pushes it (0x80CA with the M2AU block): one status word a fixture slot (tray in, asks to be run, bed
// closed), each slot's cooling pressure.
using BTSCS;
using Common;

namespace BtsServer
{
    public partial class SimDevice
    {
        private const int M2Slots = SimPlc.StatusWords / 8;

        public bool IsM2Plc
        {
            get { return PlcType == Device.PlcType.PLC_AutoLine_M2; }
        }

        public ProtocPLCStatus BuildPlcStatusM2()
        {
            PLCStatusM2AUInfo.Builder m2 = PLCStatusM2AUInfo.CreateBuilder()
                .SetConnectStatus((int)Device.PlcBase.ConnectType.Connect);
            for (int slot = 0; slot < M2Slots; slot++)
            {
                uint word = 0;
                if (Plc.Get(Device.PlcMiniCell.type.haveMaterial, slot))
                {
                    word |= 1u << (int)Device.PlcM2AU.type.m2haveMaterial;
                }
                if (Plc.Get(Device.PlcMiniCell.type.req, slot))
                {
                    word |= 1u << (int)Device.PlcM2AU.type.m2req;
                }
                if (Plc.Get(Device.PlcMiniCell.type.close, slot))
                {
                    word |= 1u << (int)Device.PlcM2AU.type.m2close1;
                }
                m2.AddHotStatus(word);
            }
            return ProtocPLCStatus.CreateBuilder()
                .SetDevType(DevType)
                .SetDevID(DevID)
                .SetPLCDeviceType((int)PlcType)
                .SetConnectStatus((int)Device.PlcBase.ConnectType.Connect)
                .SetPLCStatusM2AU(m2.Build())
                .Build();
        }
    }
}
