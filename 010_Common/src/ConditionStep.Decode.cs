using System.Collections.Generic;

namespace Common
{
    public partial class ConditionStep
    {
        /// <summary>
        /// Fills this condition from a condition record (33 bytes) of a condition file at index, as
        /// a step's condition records are read (StepItem.DecodeCondition); values of current
        /// conditions times curScale. nReserved is passed as 0 by the callers.
        /// </summary>
        public void DecodeCondition(List<byte> data, double curScale, int nReserved, ref int index)
        {
            ConditionStep cnd = new StepItem().DecodeCondition(data, curScale, ref index);
            ConditionType = cnd.ConditionType;
            GUID = cnd.GUID;
            CompareType = cnd.CompareType;
            JumpLine = cnd.JumpLine;
            Value = cnd.Value;
            AuxID = cnd.AuxID;
            GlobleType = cnd.GlobleType;
            Function = cnd.Function;
            ArrayCount = cnd.ArrayCount;
            GlobleVarUserID = cnd.GlobleVarUserID;
            ISGlobleVarID = cnd.ISGlobleVarID;
            ArrayType = cnd.ArrayType;
        }
    }
}
