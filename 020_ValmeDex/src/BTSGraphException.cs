using System;

namespace ValmeDex
{
    /// <summary>
    /// Raised by the graph control when it is used in a state it cannot serve, such as after
    /// disposal.
    /// </summary>
    [Serializable]
    public class BTSGraphException : Exception
    {
        public BTSGraphException(string message)
            : base(message)
        {
        }
    }
}
