using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// A cut-off value of a step: what it compares, the value, and what the step does when it is reached.
    /// </summary>
    public class CutoffValueItem
    {
        public CutoffValueItem.Action Actionn { get; set; }

        public uint Delay { get; set; }

        public string ExtraAction { get; set; } = "";

        public string Operator { get; set; } = "";

        public string OtherVar { get; set; } = "";

        public string SysUnit { get; set; } = "";

        public CutoffValueItem.Type T { get; set; }

        public string Value { get; set; } = "";

        public string ValueStr { get; set; } = "";

        public enum Action
        {
            NULL = 0,
            BREAK_GO_NEXT = 1,
            Next = 2,
            StopRecorderAndNextStep = 3,
        }

        public enum Type
        {
            CAP = 0,
            CURR = 1,
            TIME = 2,
            VOLT = 3,
            XXXXX = 4,
            time = 5,
            volt = 6,
        }

        public static string Text(Action t)
        {
            return t.ToString();
        }

        public static string Text(Type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The Type a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static Type TextToType(string text)
        {
            Type t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(Type);
        }

        /// <summary>
        /// The Action a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static Action TextToAction(string text)
        {
            Action t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(Action);
        }

        /// <summary>
        /// Every Type, in number order.
        /// </summary>
        public static List<Type> GetAllType(StepType.type stepType)
        {
            return new List<Type>((Type[])Enum.GetValues(typeof(Type)));
        }

        /// <summary>
        /// Every Action, in number order.
        /// </summary>
        public static List<Action> GetAllAction()
        {
            return new List<Action>((Action[])Enum.GetValues(typeof(Action)));
        }

        /// <summary>
        /// The same cut-off: every setting equal.
        /// </summary>
        public bool Equal(CutoffValueItem other)
        {
            if (other == null)
                return false;
            return XNode.DeepEquals(StepXml.ToElement("Cutoff", this), StepXml.ToElement("Cutoff", other));
        }
    }
}
