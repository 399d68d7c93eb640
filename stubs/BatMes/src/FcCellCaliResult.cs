// Stands in for BatMes.Enums.FcCellCaliResult (BatMes MES client SDK): the outcome of a formation cell's
// calibration as reported to the MES.
namespace BatMes.Enums
{
    public enum FcCellCaliResult
    {
        Fail,
        Success
    }
}
