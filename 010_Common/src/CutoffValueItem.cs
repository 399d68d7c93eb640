using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// A jump condition of a 9S step: what it compares (T, or a variable in OtherVar when T is
    /// XXXXX), the operator, the value (a number in its base unit or a variable), and what the
    /// step does when it is met (Actionn: goto a step number, or a named action).
    /// </summary>
    public class CutoffValueItem : CutoffValueItemBase
    {
        private object _value;

        /// <summary>Numbers below this are step numbers (goto that step).</summary>
        public const int FirstNamedAction = 0xFF01;

        public CompareBase.compareType Operator { get; set; }

        /// <summary>The variable compared when T is XXXXX.</summary>
        public ParamValueBase OtherVar { get; set; }

        public CutoffValueItem.Type T { get; set; }

        /// <summary>
        /// The value compared with: text in its base unit, or a ParamValueBase (a variable). A
        /// bare object (what a step file reader makes of it) is not taken.
        /// </summary>
        public object Value
        {
            get { return _value; }
            set
            {
                if (value != null && value.GetType() == typeof(object))
                    return;
                _value = value;
            }
        }

        /// <summary>The value as text in its base unit ("" for a variable).</summary>
        public string ValueStr
        {
            get
            {
                ParamValueBase p = _value as ParamValueBase;
                if (p != null)
                    return p.IsVar ? "" : p.Value;
                return _value == null ? "" : Convert.ToString(_value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        // The value in the step file (StepXml writes properties by their declared type).

        public string ValueText
        {
            get { return _value is string || _value is IConvertible ? ValueStr : null; }
            set { if (value != null) _value = value; }
        }

        public ParamValueBase ValueParam
        {
            get { return _value as ParamValueBase; }
            set { if (value != null) _value = value; }
        }

        public enum Action
        {
            NULL = 0,
            /// <summary>Go to the next step.</summary>
            BREAK_GO_NEXT = 0xFF01,
            /// <summary>And: the condition goes on in the next row.</summary>
            Next = 0xFF02,
            /// <summary>Stop recording and go to the next step.</summary>
            StopRecorderAndNextStep = 0xFF03,
        }

        public enum Type
        {
            /// <summary>No kind of its own: what a variable's name reads as.</summary>
            time = 0,
            TIME = 1,
            VOLT = 2,
            CURR = 3,
            CAP = 4,
            /// <summary>A variable of the step file (OtherVar).</summary>
            XXXXX = 5,

            volt = VOLT,
        }

        static readonly Dictionary<Action, string> _actionText = new Dictionary<Action, string>
        {
            { Action.BREAK_GO_NEXT, "Next step" },
            { Action.Next, "And" },
            { Action.StopRecorderAndNextStep, "Stop record and next step" },
        };

        /// <summary>
        /// The action's text: a step number as its number, a named action by its words.
        /// </summary>
        public static string Text(Action t)
        {
            string s;
            if (_actionText.TryGetValue(t, out s))
                return s;
            if (t > Action.NULL && (int)t < FirstNamedAction)
                return ((int)t).ToString();
            return "";
        }

        public static string Text(Type t)
        {
            switch (t)
            {
                case Type.TIME: return Resource.Resource.time;
                case Type.VOLT: return Resource.Resource.volt;
                case Type.CURR: return Resource.Resource.curr;
                case Type.CAP: return Resource.Resource.cap;
                case Type.XXXXX: return "...";
                default: return "";
            }
        }

        /// <summary>
        /// The Type a text shown by Text stands for; unknown text (a variable's name) gives time.
        /// </summary>
        public static Type TextToType(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return default(Type);
            string s = text.Trim();
            foreach (Type t in new[] { Type.TIME, Type.VOLT, Type.CURR, Type.CAP, Type.XXXXX })
            {
                if (Text(t) == s || t.ToString() == s)
                    return t;
            }
            return default(Type);
        }

        /// <summary>
        /// The Action a text stands for: a step number, or a named action's words; NULL when
        /// neither.
        /// </summary>
        public static Action TextToAction(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return Action.NULL;
            string s = text.Trim();
            foreach (KeyValuePair<Action, string> kv in _actionText)
            {
                if (kv.Value == s)
                    return kv.Key;
            }
            int n;
            if (int.TryParse(s, out n) && n > 0 && n < FirstNamedAction)
                return (Action)n;
            return Action.NULL;
        }

        /// <summary>
        /// The kinds a condition may compare, and the variable entry (XXXXX) last; a rest has no
        /// current, a loop or end no condition.
        /// </summary>
        public static List<Type> GetAllType(StepType.type stepType)
        {
            List<Type> list = new List<Type>();
            if (stepType == StepType.type.STLoop || stepType == StepType.type.StepEnd)
                return list;
            list.Add(Type.TIME);
            list.Add(Type.VOLT);
            if (stepType != StepType.type.Rest)
            {
                list.Add(Type.CURR);
                list.Add(Type.CAP);
            }
            list.Add(Type.XXXXX);
            return list;
        }

        /// <summary>The named actions, as the goto lists offer them.</summary>
        public static List<Action> GetAllAction()
        {
            return new List<Action>(_actionText.Keys);
        }

        /// <summary>
        /// The operators a condition may use: time only grows, so only "greater or equal"; the
        /// rest any ordering.
        /// </summary>
        public static List<CompareBase.compareType> GetAllOperator(Type t, StepType.type stepType)
        {
            if (t == Type.TIME)
                return new List<CompareBase.compareType> { CompareBase.compareType.LargerEqual };
            return new List<CompareBase.compareType>(CompareBase.DefaultCompareType);
        }

        /// <summary>
        /// The operator a new condition takes: time, capacity and a charge's voltage are reached
        /// from below (>=); a discharge's voltage and a held voltage's current from above (<=).
        /// </summary>
        public static CompareBase.compareType DefaultOperator(StepType.type stepType, Type t)
        {
            bool bDischarge = StepType.IsDisCharge(stepType);
            switch (t)
            {
                case Type.VOLT:
                    return bDischarge ? CompareBase.compareType.LessEqual : CompareBase.compareType.LargerEqual;
                case Type.CURR:
                    return CompareBase.compareType.LessEqual;
                default:
                    return CompareBase.compareType.LargerEqual;
            }
        }

        /// <summary>The unit family a kind is compared in.</summary>
        public static Unit.type GetUnit(Type t)
        {
            switch (t)
            {
                case Type.TIME: return (Unit.type)0;
                case Type.VOLT: return (Unit.type)16;
                case Type.CURR: return (Unit.type)32;
                case Type.CAP: return (Unit.type)48;
                default: return (Unit.type)0xFFFF;
            }
        }

        /// <summary>
        /// The condition as one line: what is compared, the operator and the value in the unit
        /// SysUnit shows ("volt >= 4.2V"); a variable on either side by its name.
        /// </summary>
        public string SimpleDisplay()
        {
            string left = T == Type.XXXXX && OtherVar != null ? OtherVar.ToString() : Text(T);
            string right;
            ParamValueBase p = _value as ParamValueBase;
            if (p != null && p.IsVar)
            {
                right = p.VarName;
            }
            else
            {
                Unit.type u = GetUnit(T);
                if (SysUnit == null || (int)u == 0xFFFF)
                    right = ValueStr;
                else
                    right = SysUnit.ToDisplayValueStr(ValueStr, u) + SysUnit.GetUnitStr(u);
            }
            return string.Format("{0} {1} {2}", left, CompareBase.Text(Operator), right);
        }

        /// <summary>The condition and its action: "volt >= 4.2V Next step".</summary>
        public override string ToString()
        {
            string s = SimpleDisplay();
            string a = Text(Actionn);
            if (!string.IsNullOrEmpty(a))
                s += " " + a;
            return s;
        }

        public CutoffValueItem Clone()
        {
            CutoffValueItem c = (CutoffValueItem)MemberwiseClone();
            ParamValueBase p = _value as ParamValueBase;
            if (p != null)
                c._value = p.Clone();
            if (OtherVar != null)
                c.OtherVar = OtherVar.Clone();
            return c;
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
