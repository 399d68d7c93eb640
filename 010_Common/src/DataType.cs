using System.Runtime.CompilerServices;

// Common.DataType is the auto line's own name (AutoLine calls NdcFile.Seek with it). A public type
// of that name would make the bare DataType of the files that import both Common and
// Common.Nda.Curve (Curve.DataType) ambiguous, so it is internal and shown to AutoLine only.
[assembly: InternalsVisibleTo("AutoLine")]

namespace Common
{
    /// <summary>
    /// The record a value of a data file is read from, by the channel its table belongs to:
    /// current and voltage from the main channel's record, the second-table values (the
    /// temperature and pressure) from the first aux channel's record at the same position.
    /// </summary>
    internal enum DataType
    {
        Curr = 0,
        Volt = 0,
        T2 = 1,
    }
}
