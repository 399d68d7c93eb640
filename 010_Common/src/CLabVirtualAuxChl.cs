using System;

namespace Common
{
    /// <summary>
    /// A virtual aux channel of a C-Lab test: its data (ListData) carry the values the test hands
    /// on to the line, in 7-byte items (column letter, UInt16 index, 0xFF for none, Single value).
    /// </summary>
    public class CLabVirtualAuxChl : VirtualAuxChl
    {
    }
}
