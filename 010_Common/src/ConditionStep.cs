using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A condition of a step: what it compares and where it jumps (jump lines as the protocol numbers them: a line number, or from 65521 up a special target).
    /// </summary>
    public partial class ConditionStep
    {
        public byte ArrayCount { get; set; }

        public ushort ArrayType { get; set; }

        public int AuxID { get; set; }

        public BmsTriggerSendSignal BmsSendSignal { get; set; }

        public CompareBase.compareType CompareType { get; set; }

        public ConditionStep.type ConditionType { get; set; }

        public ControlStepEnvironment Environment { get; set; }

        public string Expression { get; set; } = "";

        public string ExpressionName { get; set; } = "";

        public string FuncParam { get; set; } = "";

        public ConditionStep.FuncType Function { get; set; }

        public ConditionStep.SetType GlobleType { get; set; }

        public Expression.ValueType GlobleVarUserID { get; set; }

        public Guid GUID { get; set; }

        public Expression.ValueType ISGlobleVarID { get; set; }

        public ConditionStep.jumpType JumpLine { get; set; }

        public string JumpLineName { get; set; } = "";

        public ConditionStep.LimitConditionType LimitExpressionType { get; set; }

        public string N2GotoStr { get; set; } = "";

        public string N2GotoStrTip { get; set; } = "";

        public AutoPlcCondition PlcCnd { get; set; }

        public ConditionRate PressRate { get; set; }

        public ConditionRate TempRate { get; set; }

        public bool TimeGoTo { get; set; }

        public double Value { get; set; }

        public ConditionRate VoltRate { get; set; }

        public WaterCoolerParam WaterParamm { get; set; }

        public enum type
        {
            AstChgStartEvent = 0,
            AstDisEnEvent = 1,
            AstIndirectEvent = 2,
            AstOutputEnableEvent = 3,
            AuxEvent = 4,
            Break = 5,
            ChAuxCondition = 6,
            Condition_Chl_AuxLimit = 7,
            Condition_Chl_DigitLimit = 8,
            CurrentFlagCondition = 9,
            CycleSurcCondition = 10,
            Depend = 11,
            ExpressCondition = 12,
            Expression = 13,
            DBCDataCondition = 14,
            GROUPN2 = 15,
            Dbc = 16,
            GlobleSet = 17,
            IfCheckDB = 18,
            IfCheckKeepFindDB = 19,
            IfDcStandby = 20,
            IfDuration = 21,
            IfExpGlobalSet = 22,
            IfExpression = 23,
            IfDbcAuxCompareInt32s = 24,
            IfIORead = 25,
            IfIOWithDriveR = 26,
            IfIOWrite = 27,
            IfPowerCurrentCap = 28,
            IfStepCurrCap = 29,
            NoOperateCondition = 30,
            PositiveCycleIndex = 31,
            SetValue = 32,
            SmbAuxCmd = 33,
            SmbCtrlAux = 34,
            SmbusRead = 35,
            Special_Condition_LimitPow = 36,
            ThreadCheck = 37,
            ThreadCnd = 38,
            UserCmd = 39,
            VARIABLE = 40,
            VarExpvalue = 41,
            WaveFallValCondition = 42,
            choiceAUX = 43,
            expression = 44,
            fixedAUX = 45,
            gobleSet = 46,
            ifgoto = 47,
            typeExpression = 48,
            typeLocalVariable = 49,
        }

        public enum jumpType
        {
            no = 0,
            None = 0,
            stepEnd = 65535,
            Type_End = 65535,
            nextStep = 65526,
            NEXT_STEP = 65526,
            GoToNextStep = 65526,
            Next = 65526,
            Type_Next = 65526,
            DefaultN2Group = 65525,
            Default10PPMGroup = 65524,
            Continue = 65501,
            CycleJump = 65502,
            SpecDelim = 65503,
            dbc0 = 65504,
            nextLoop = 65505,
            smbus0 = 65506,
            stepBase = 65507,
            其_步 = 1,
        }

        public enum LimitConditionType
        {
            CndElectrode = 0,
            CurrLim = 1,
            DeltaLimit = 2,
            PreElectrode = 3,
            RestLimit = 4,
            VolLim = 5,
        }

        public enum SetType
        {
            EXPRESSION = 0,
            Expression = 1,
            ExpressionEvaluation = 2,
            Groble = 3,
            Manual = 4,
            TYPE_SET = 5,
            Variable = 6,
            _Logic = 7,
            ate = 8,
            gobaleVar = 9,
            process = 10,
        }

        public enum FuncType
        {
            None = 0,
        }

        public enum CndType
        {
            DBC = 0,
            Smbus = 1,
        }

        /// <summary>
        /// The unit a condition's compare value is given in: a duration in seconds, a step
        /// capacity in Ah, a power limit in W; every other condition compares a plain number.
        /// </summary>
        public static Unit.UnitIndex UnitIndex(type t)
        {
            switch (t)
            {
                case type.IfDuration:
                    return Unit.UnitIndex.s;
                case type.IfStepCurrCap:
                case type.IfPowerCurrentCap:
                    return Unit.UnitIndex.Ah;
                case type.Special_Condition_LimitPow:
                    return Unit.UnitIndex.W;
            }
            return Unit.UnitIndex.NONE;
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public ConditionStep Clone()
        {
            return StepXml.FromElement<ConditionStep>(StepXml.ToElement("ConditionStep", this));
        }

        public static string Text(type t)
        {
            return t.ToString();
        }

        public static string Text(jumpType t)
        {
            return t.ToString();
        }

        public static string Text(LimitConditionType t)
        {
            return t.ToString();
        }

        public static string Text(SetType t)
        {
            return t.ToString();
        }

        public static string Text(FuncType t)
        {
            return t.ToString();
        }

        public static string Text(CndType t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The type a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static type TextToType(string text)
        {
            type t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(type);
        }

        /// <summary>
        /// The FuncType a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static FuncType TextToFuncType(string text)
        {
            FuncType t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(FuncType);
        }

        /// <summary>
        /// The jumpType a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static jumpType TextToJumpType(string text)
        {
            jumpType t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(jumpType);
        }

        /// <summary>
        /// The unit family of a condition's compare value.
        /// </summary>
        public static Unit.type UnitType(type t)
        {
            return Unit.GetUnitType(UnitIndex(t));
        }

        /// <summary>
        /// The condition types the condition column offers, in number order (each value once).
        /// </summary>
        public static readonly List<type> DefaultType = DistinctValues<type>();

        /// <summary>
        /// The special jump targets the goto columns offer before the step lines and the DBC/SMBus
        /// targets: the next step, the end of the step, the next loop, continue and the cycle jump.
        /// </summary>
        public static readonly List<jumpType> DefaultJumpType = new List<jumpType>
        {
            jumpType.Next, jumpType.stepEnd, jumpType.nextLoop, jumpType.Continue, jumpType.CycleJump,
        };

        /// <summary>
        /// The functions the function column offers after its blank (no function) entry.
        /// </summary>
        public static readonly List<FuncType> DefaultFuncType = DistinctValues<FuncType>().FindAll(f => f != FuncType.None);

        private static List<T> DistinctValues<T>()
        {
            List<T> list = new List<T>();
            foreach (T t in Enum.GetValues(typeof(T)))
            {
                if (!list.Contains(t))
                {
                    list.Add(t);
                }
            }
            return list;
        }

        /// <summary>
        /// The function numbers the callers compare a condition's Function with (无: no function).
        /// </summary>
        public static class FunctionID
        {
            public const FuncType 无 = FuncType.None;
        }

        /// <summary>
        /// The actions an N2 / 10PPM group expression runs when it is met.
        /// </summary>
        public List<ExpressionN2Group.GotoType> ListN2Goto { get; set; } = new List<ExpressionN2Group.GotoType>();

        /// <summary>
        /// The actions a comma-joined text names ("A1, A3"); text that names no action is left out.
        /// </summary>
        public static List<ExpressionN2Group.GotoType> GetGotoList(string text)
        {
            List<ExpressionN2Group.GotoType> list = new List<ExpressionN2Group.GotoType>();
            foreach (string str in (text ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                ExpressionN2Group.GotoType t = ExpressionN2Group.TextToGotoType(str);
                if (t != ExpressionN2Group.GotoType.Error)
                {
                    list.Add(t);
                }
            }
            return list;
        }

        /// <summary>
        /// A group expression as its tip shows it: its name, the expression and the actions it runs
        /// ("name: V1>0&amp;T1>0 -> A1,A3").
        /// </summary>
        public string ToolTip()
        {
            string str = string.Format("{0}: {1}", ExpressionName, Expression);
            if (ListN2Goto != null && ListN2Goto.Count > 0)
            {
                str += " -> " + string.Join(",", ListN2Goto.ConvertAll(t => ExpressionN2Group.Text(t)));
            }
            return str;
        }
    }
}
