using System;

namespace Common.Nda
{
    public partial class Curve
    {
        /// <summary>
        /// The value of an aux channel's record at the data file's cursor, in its base unit: a
        /// voltage channel's voltage (V), any other kind's temperature field (the one value the
        /// record keeps besides the voltage). A bus key (ndcDataType 1) has no aux value here.
        /// </summary>
        public static double GetAuxValue(Ndc.NdcFile file, AuxDataType.type t, int ndcDataType)
        {
            if (file == null || !file.IsOK() || ndcDataType != 0)
            {
                return 0;
            }
            if (t == AuxDataType.type.Voltage)
            {
                return file.Volt(Unit.UnitIndex.V);
            }
            return file.Temp(Unit.UnitIndex.Temp);
        }
    }
}
