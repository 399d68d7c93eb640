namespace Common
{
    /// <summary>
    /// Extended commands of the download session for what a test's data needs beside its records:
    /// the step files named by GUID, the simulation files and the server's data files. A reply is
    /// the request's number with the high bit set.
    /// </summary>
    public enum Command : ushort
    {
        GET_GUIDFILE_INFO = 0x46,
        GET_GUIDFILE_DATA = 0x47,
        GET_SIM_INFO = 0x48,
        GET_SIM_DATA = 0x49,
        GET_NDC_INFO = 0x4B,
        GET_NDC_DATA = 0x4C,

        GET_GUIDFILE_INFO_RESP = 0x8000 | GET_GUIDFILE_INFO,
        GET_GUIDFILE_DATA_RESP = 0x8000 | GET_GUIDFILE_DATA,
        GET_SIM_INFO_RESP = 0x8000 | GET_SIM_INFO,
        GET_SIM_DATA_RESP = 0x8000 | GET_SIM_DATA,
        GET_NDC_INFO_RESP = 0x8000 | GET_NDC_INFO,
        GET_NDC_DATA_RESP = 0x8000 | GET_NDC_DATA,
    }
}
