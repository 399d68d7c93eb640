using System;
using System.Collections.Generic;

namespace BTS9
{
    /// <summary>A formula's instructions, in the order they run.</summary>
    public class ExcuteCodeS
    {
        public List<ExcuteCode> m_vcExcuteCodes = new List<ExcuteCode>();
    }
}
