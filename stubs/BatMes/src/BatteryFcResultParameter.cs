// Stands in for BatMes.Enums.BatteryFcResultParameter (BatMes MES client SDK): the names of
// the values a cell's formation result carries to the MES.
namespace BatMes.Enums
{
    public enum BatteryFcResultParameter
    {
        OCV,
        ACRINT,
        TerCapacity,
        FiVoltage,
    }
}
