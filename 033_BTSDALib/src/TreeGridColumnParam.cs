using System.Collections.Generic;
using Common;

namespace BTSDALib
{
    /// <summary>
    /// What a column of the data grid shows: the axis of the layer (cycles, steps, records), the
    /// aux data it reads, or a bus signal, custom variable, 9S record variable or SMBUS register;
    /// whether it is chosen, where it stands and the rate type its values are given in.
    /// </summary>
    public class TreeGridColumnParam
    {
        public Common.Nda.Curve.AxisType Value { get; set; }

        public Common.Nda.Curve.DataType DataType { get; set; }

        public AuxDataTypeItem DataTypeItem { get; set; } = new AuxDataTypeItem();

        public bool IsSelected { get; set; }

        public int Index { get; set; }

        public DBCSignal DbcInfo { get; set; }

        public CustomVar ColCustomVar { get; set; }

        public DfParam DfParam9 { get; set; }

        public List<string> ListDataName { get; set; } = new List<string>();

        public BitRegister SmbusColumn { get; set; }

        public Step.RateType RateType { get; set; }

        /// <summary>
        /// The column's title: the signal's, variable's or register's name with its unit where it
        /// reads one of those, an NDF custom column's name, an aux column's aux text, else the
        /// axis name with the unit the system shows it in.
        /// </summary>
        public string ToString(SystemUnit sysUnit)
        {
            if (DbcInfo != null)
            {
                return string.IsNullOrEmpty(DbcInfo.Unit) ? DbcInfo.strName : DbcInfo.strName + "(" + DbcInfo.Unit + ")";
            }
            if (ColCustomVar != null)
            {
                return ColCustomVar.Name;
            }
            if (DfParam9 != null)
            {
                return DfParam9.Name;
            }
            if (SmbusColumn != null)
            {
                return SmbusColumn.Name;
            }
            if (DataTypeItem.AuxDataTypee == AuxDataType.type.NDF_CUSTOM_DATA)
            {
                string unit = Unit.GetUnit(DataTypeItem.NdfAuxUnitIndex);
                return string.IsNullOrEmpty(unit) ? DataTypeItem.NdfAuxKey : DataTypeItem.NdfAuxKey + "(" + unit + ")";
            }
            if (DataTypeItem.AuxDataTypee != AuxDataType.type.none)
            {
                return AuxDataType.Text(DataTypeItem, true);
            }
            Unit.type ut = Common.Nda.Curve.UnitType(Value);
            return ut == Unit.type.None ? Common.Nda.Curve.Text(Value) : Common.Nda.Curve.Text(Value) + "(" + sysUnit.GetUnitStr(ut) + ")";
        }

        /// <summary>
        /// The column's key: its axis, layer and aux key (an NDF custom column's name in place of
        /// the key).
        /// </summary>
        public string Key()
        {
            string aux = DataTypeItem.AuxDataTypee == AuxDataType.type.NDF_CUSTOM_DATA ? DataTypeItem.NdfAuxKey : DataTypeItem.AuxKey.ToString();
            return (int)Value + "_" + (int)DataType + "_" + aux;
        }
    }
}
