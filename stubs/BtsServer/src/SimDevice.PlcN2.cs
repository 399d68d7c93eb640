// Stands in for the BtsServer service: the line PLC of the N2 type (PLC_TSC750_N2, PLC_SOC) and its bed status as
// the server pushes it (0x80C5): four layers a controller, a block of four status bits for each status, one bit a
// layer (tray in, lift open, lift closed), and each layer's pressure.
using BTSCS;
using Common;

namespace BtsServer
{
    public partial class SimDevice
    {
        private const int N2Layers = 4;

        /// <summary>
        /// The PLC's type as the server reports it.
        /// </summary>
        public Device.PlcType PlcType = Device.PlcType.MiniCell;

        public bool IsN2Plc
        {
            get { return PlcType == Device.PlcType.PLC_TSC750_N2 || PlcType == Device.PlcType.PLC_SOC; }
        }

        public ProtocBonStatus81 BuildBonStatus81()
        {
            uint status = 0;
            for (int slot = 0; slot < N2Layers; slot++)
            {
                bool closed = Plc.Get(Device.PlcMiniCell.type.close, slot);
                if (Plc.Get(Device.PlcMiniCell.type.haveMaterial, slot))
                {
                    status |= 1u << ((int)Device.PlcStatus24Ch.StatusType.LayerTrayIn + slot);
                }
                status |= 1u << ((closed ? (int)Device.PlcStatus24Ch.StatusType.LayerLiftInPlace : (int)Device.PlcStatus24Ch.StatusType.LayerLiftPositionIn) + slot);
            }
            return ProtocBonStatus81.CreateBuilder()
                .SetDevType(DevType)
                .SetDevID(DevID)
                .SetUnitID(0)
                .SetBonType((int)PlcType)
                .SetBonStatus(status)
                .SetNegativePressure1(Plc.Pressure[0])
                .SetNegativePressure2(Plc.Pressure[4])
                .SetNegativePressure3(Plc.Pressure[8])
                .SetNegativePressure4(Plc.Pressure[12])
                .Build();
        }
    }
}
