/*
 * Carries the data of one step as event arguments: its type and ID, lists of print parameters and
 * several kinds of conditions, a flag, a step range and a condition type. It only holds values,
 * and every property reads or writes its field directly, with no checks.
 */
using System;
using System.Collections.Generic;
using Common;
namespace Steps
{
    public partial class MenuEvent:
    EventArgs
    {
        Common.StepType.type _stepType;
        int _stepID;
        /// <summary>
        /// The list fields start empty, so readers get an empty list rather than null unless a
        /// setter assigns null; the setters store the given list reference rather than copying its
        /// items.
        /// </summary>
        System.Collections.Generic.List<StepPrtParam> _listStepPrt = new System.Collections.Generic.List<StepPrtParam>();
        System.Collections.Generic.List<Common.ConditionStep> _listIf = new System.Collections.Generic.List<Common.ConditionStep>();
        System.Collections.Generic.List<Common.DBCcndStep> _listDBC = new List<DBCcndStep>();
        System.Collections.Generic.List<Common.SmbusCnd> _listSmbusCnd = new List<SmbusCnd>();
        Common.StepAtlPrt _atlPrt;
        bool _applyAll;
        ConditionStep.CndType _cndType;
        public Common.StepType.type StepType { get { return _stepType; } set { _stepType = value; } }
        public int StepID { get { return _stepID; } set { _stepID = value; } }
        public List<StepPrtParam> ListStepPrt { get { return _listStepPrt; } set { _listStepPrt = value; } }
        public List<Common.ConditionStep> ListIf { get { return _listIf; } set { _listIf = value; } }
        public List<Common.DBCcndStep> ListDBC { get { return _listDBC; } set { _listDBC = value; } }
        public List<Common.SmbusCnd> ListSmbusCnd { get { return _listSmbusCnd; } set { _listSmbusCnd = value; } }
        public Common.StepAtlPrt AtlPrt { get { return _atlPrt; } set { _atlPrt = value; } }
        public bool ApplyAll { get { return _applyAll; } set { _applyAll = value; } }
        /// <summary>
        /// FromStep and ToStep start at zero and are set independently of StepID.
        /// </summary>
        public int FromStep { get; set; }
        public int ToStep { get; set; }
        public ConditionStep.CndType cndType { get { return _cndType; } set { _cndType = value; } }
    }
}
