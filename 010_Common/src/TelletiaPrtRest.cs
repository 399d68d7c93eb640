/*
 * Holds rest-step protection values purely as text: each of the nineteen members is a string
 * property that starts as "", so one never set reads "" rather than null. Nothing here parses,
 * checks or links the values.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtRest.
    /// </summary>
    public class TelletiaPrtRest
    {
        public string delayMainAux { get; set; } = "";

        public string delayStep { get; set; } = "";

        public string firstRestVoltH { get; set; } = "";

        public string firstRestVoltHRetest { get; set; } = "";

        public string firstRestVoltL { get; set; } = "";

        public string firstRestVoltLRetest { get; set; } = "";

        /// <summary>
        /// fristRestEnable and fristRestUnEnable are two independent strings; setting one leaves
        /// the other as it was, so whoever writes them keeps them in agreement.
        /// </summary>
        public string fristRestEnable { get; set; } = "";

        public string fristRestUnEnable { get; set; } = "";

        public string P2Press { get; set; } = "";

        public string prtVoltDrop { get; set; } = "";

        public string restCurrH { get; set; } = "";

        public string restCurrL { get; set; } = "";

        public string RestVoltDrop { get; set; } = "";

        public string RestVoltRise { get; set; } = "";

        public string RestVoltRiseDropTime { get; set; } = "";

        public string T4Temp { get; set; } = "";

        public string voltInspect { get; set; } = "";

        public string voltInspectCnd { get; set; } = "";

        public string voltJumpValue { get; set; } = "";
    }
}
