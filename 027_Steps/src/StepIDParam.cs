/*
 * StepIDParam holds a step's ID, its parent's line index, and the step and parent step types, all
 * set by the constructor.
 */
using Common;
using CommonCtrl;

namespace Steps
{
    internal class StepIDParam
    {
        public int StepID {get;set;}
        public int ParentLineIndex {get;set;}
        public StepType.type StepType{get;set;}
        public StepType.type ParentStepType { get; set; }
        public StepIDParam(int nStepID,int nParentLineIndex, StepType.type t,StepType.type parentStepType)
        {
            StepID = nStepID;
            ParentLineIndex = nParentLineIndex;
            StepType = t;
            ParentStepType = parentStepType;
        }
    }
}
