using System;

namespace Common
{
    /// <summary>
    /// Enumerations shared by the protection editors.
    /// </summary>
    public class ComEnumerate
    {
        /// <summary>
        /// Protections a start mode does not permit: the editors hide or lock the boxes of each one listed.
        /// </summary>
        public enum advProDisaPerm
        {
            /// <summary>The constant-current charge protections.</summary>
            CCDisaPrt = 0,
            /// <summary>The safety protections.</summary>
            SafeDisaPrt = 1,
            /// <summary>The double (second) protection.</summary>
            DoubleProtect = 2,
            /// <summary>The CC discharge voltage-interval protection.</summary>
            bNotPermitprtCCDCDVInterval = 3,
        }
    }
}
