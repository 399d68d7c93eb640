// Stand-in for Ivi.Visa.Interop.IEEEASCIIType of the VISA COM interop (no registry serves it).
namespace Ivi.Visa.Interop
{
    /// <summary>
    /// The type a formatted ASCII number is read as.
    /// </summary>
    public enum IEEEASCIIType
    {
        ASCIIType_I2 = 2,
        ASCIIType_I4 = 3,
        ASCIIType_R4 = 4,
        ASCIIType_R8 = 5,
    }
}
