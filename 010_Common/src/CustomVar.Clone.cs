using System.Collections.Generic;

namespace Common
{
    public partial class CustomVar
    {
        /// <summary>
        /// A copy that shares no list with this variable.
        /// </summary>
        public CustomVar Clone()
        {
            CustomVar copy = (CustomVar)MemberwiseClone();
            copy.ListSignalGlobal = new List<uint>(ListSignalGlobal);
            copy.ListSignalStr = new List<string>(ListSignalStr);
            return copy;
        }
    }
}
