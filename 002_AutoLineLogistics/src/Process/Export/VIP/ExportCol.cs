/*
 * Enumerates voltage, time, capacity, energy, current, constant-current/voltage and mid-voltage
 * quantities as column identifiers; without explicit values they number from 0.
 */
using AutoLineLogistics.Offer;
using Common;
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ExportData;
using Common.Ndc;

namespace AutoLineLogistics.Process.Export.VIP
{
    public enum ExportCol
    {
        OpenVol,
        AverVol,
        EndVol,
        AbsoluteTime,
        StepWorkTime,
        Capacity,
        Electricity,
        EndCurrent,
        CCChargingCap,
        CVChargingCap,
        CCProportion,
        CVPressure,
        MidVolt,
    }
}
