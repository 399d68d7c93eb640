using System;

namespace Common.Ndc
{
    /// <summary>
    /// The keys a data file's values are sought by (NdcFile.Seek's first argument): 0 the main
    /// channel, an aux channel its aux ID, a bus value (virtual aux channel) DbcKeyBase and
    /// its aux ID above it.
    /// </summary>
    public static class AuxKey
    {
        public const int DbcKeyBase = 0x10000;

        public static int GetDBCKey(int auxID)
        {
            return DbcKeyBase + auxID;
        }

        /// <summary>
        /// The kind of record a key seeks: 0 a channel's data record, 1 a bus value.
        /// </summary>
        public static int GetNdcDataType(int key)
        {
            return key >= DbcKeyBase ? 1 : 0;
        }
    }
}
