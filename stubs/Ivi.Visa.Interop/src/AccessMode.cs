// Stand-in for Ivi.Visa.Interop.AccessMode of the VISA COM interop (no registry serves it).
namespace Ivi.Visa.Interop
{
    public enum AccessMode
    {
        NO_LOCK = 0,
        EXCLUSIVE_LOCK = 1,
        SHARED_LOCK = 2,
    }
}
