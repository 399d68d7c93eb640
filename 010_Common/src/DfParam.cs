using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One entry of a 9S step's record table (the variables a running channel records): the
    /// variable it records. An auxiliary channel's entry is named after its channel number.
    /// </summary>
    public class DfParam
    {
        public DfParam()
        {
        }

        /// <summary>
        /// An entry for the variable var: the entry keeps that VarItem itself.
        /// </summary>
        public DfParam(VarItem var)
        {
            Var = var ?? new VarItem();
            VarBuildInType = Var.VarBuildInType;
        }

        public VarItem Var { get; set; } = new VarItem();

        public VarBuildIn.Type VarBuildInType { get; set; }

        /// <summary>The auxiliary channel an aux entry records (1 and up).</summary>
        public uint AuxID { get; set; } = 1;

        public string Name
        {
            get
            {
                if (VarBuildIn.IsAux(VarBuildInType))
                    return VarBuildIn.Name(VarBuildInType, AuxID);
                return Var == null ? "" : Var.Name;
            }
        }

        public string Description
        {
            get { return Var == null ? "" : Var.Description; }
        }
    }
}
