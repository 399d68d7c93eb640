using System;

namespace Common.Nda
{
    public static partial class NdaDefine
    {
        /// <summary>
        /// The bit of a lower machine's function word (beside the language bit, 0x80000000) that
        /// tells it runs channels in parallel across lower machines. The bit is this code's choice.
        /// </summary>
        public const uint XwjFuncDiffParal = 0x40000000;

        /// <summary>
        /// Whether the lower machine with this function word lets channels of other lower machines
        /// run in parallel with its own; without it a parallel group stays on one lower machine.
        /// </summary>
        public static bool IsDiffXwjParal(uint function)
        {
            return (function & XwjFuncDiffParal) != 0;
        }
    }
}
