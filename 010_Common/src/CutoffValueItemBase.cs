using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// What every jump condition of a 9S step has: its action (goto a step, next step, and-link
    /// ...), a delay and an extra operation run when it is met.
    /// </summary>
    public class CutoffValueItemBase
    {
        /// <summary>
        /// The action numbers by their other name: Out is the and-link (the condition goes on in
        /// the next row), CutoffValueItem.Action.Next.
        /// </summary>
        public static class action
        {
            public const CutoffValueItem.Action Out = CutoffValueItem.Action.Next;
        }

        /// <summary>
        /// The action: a step number (goto that step) or one of the named actions.
        /// </summary>
        public CutoffValueItem.Action Actionn { get; set; }

        /// <summary>How long the condition must hold (text in seconds; "" none).</summary>
        public string Delay { get; set; } = "";

        /// <summary>The extra operation (a variable expression) run when met; "" none.</summary>
        public string ExtraAction { get; set; } = "";

        public SystemUnit SysUnit { get; set; }
    }
}
