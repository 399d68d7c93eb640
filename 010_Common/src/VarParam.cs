using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A variable chosen as a step value: the variable table's item, and for an auxiliary
    /// variable the aux channel it reads (0: the one its name gives).
    /// </summary>
    public class VarParam
    {
        public VarParam()
        {
        }

        public VarParam(VarItem var, uint nAuxID = 0)
        {
            Var = var ?? new VarItem();
            AuxID = nAuxID;
        }

        public VarItem Var { get; set; } = new VarItem();

        public uint AuxID { get; set; }

        public string Name
        {
            get { return Var == null ? "" : Var.Name; }
        }
    }
}
