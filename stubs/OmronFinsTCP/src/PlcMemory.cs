// Stands in for OmronFinsTCP.Net.PlcMemory of the OmronFinsTCP.Net library (not served by any registry): the
// PLC memory areas a word is read from or written to.
namespace OmronFinsTCP.Net
{
    public enum PlcMemory
    {
        CIO,
        WR,
        HR,
        AR,
        DM
    }
}
