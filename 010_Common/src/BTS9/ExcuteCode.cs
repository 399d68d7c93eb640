using System;
using System.Collections.Generic;

namespace BTS9
{
    /// <summary>
    /// One instruction of a formula as ReversePolish writes it: Result = Left Op Right (a one-
    /// operand operator, !, has no Left). An operand is a variable's name, a constant's text or
    /// an intermediate result ("#1", "#2" ...).
    /// </summary>
    public class ExcuteCode
    {
        public BTS.EnumOperatorID OpID { get; set; }

        public string Left { get; set; } = "";

        public string Right { get; set; } = "";

        public string Result { get; set; } = "";

        /// <summary>Set once the instruction has run; CancelExcuteStatus clears it.</summary>
        public bool Excuted { get; set; }
    }
}
