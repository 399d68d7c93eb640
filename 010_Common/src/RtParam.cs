using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One entry of a 9S step's real-time table (the values a running channel reports): the
    /// variable it shows, the name it is shown by and its number format. An auxiliary channel's
    /// entry is named after its channel number (AuxID): "AuxVolt_3", "AuxTemp_3".
    /// </summary>
    public class RtParam
    {
        public RtParam()
        {
        }

        /// <summary>
        /// An entry for the variable var: the entry keeps that VarItem itself, so the variable
        /// table and the real-time table refer to one item.
        /// </summary>
        public RtParam(VarItem var)
        {
            Var = var ?? new VarItem();
            VarBuildInType = Var.VarBuildInType;
        }

        public VarItem Var { get; set; } = new VarItem();

        public VarBuildIn.Type VarBuildInType { get; set; }

        /// <summary>The auxiliary channel an aux entry reads (1 and up).</summary>
        public uint AuxID { get; set; } = 1;

        /// <summary>The short name the channel view shows (7 characters at most); "" for Name.</summary>
        public string DisplayName { get; set; } = "";

        public string PrecisionFormat { get; set; } = "0.000";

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

        /// <summary>The unit the reported value comes in.</summary>
        public Unit.UnitIndex Unit
        {
            get { return Var == null ? Common.Unit.UnitIndex.NONE : Var.Unit; }
        }

        /// <summary>The name a view shows: DisplayName, or Name where that is empty.</summary>
        public string ShowName
        {
            get { return string.IsNullOrEmpty(DisplayName) ? Name : DisplayName; }
        }
    }
}
