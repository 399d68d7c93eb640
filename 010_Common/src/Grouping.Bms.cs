namespace Common
{
    /// <summary>
    /// What the BMS editors need of the custom variable groups: the columns of the custom
    /// variable grid and the text of a variable in a column.
    /// </summary>
    public partial class Grouping
    {
        /// <summary>
        /// The columns of the custom variable grid.
        /// </summary>
        public enum ColType
        {
            NO,
            Name,
            Type,
            Unit,
        }

        /// <summary>
        /// Column i of the custom variable grid shows CusVarCol[i].
        /// </summary>
        public static readonly ColType[] CusVarCol = new ColType[] { ColType.NO, ColType.Name, ColType.Type, ColType.Unit };

        /// <summary>
        /// The text of a custom variable in a column (the index column is the grid's own).
        /// </summary>
        public static object GetParamValue(ColType colType, CustomVar cusVar)
        {
            switch (colType)
            {
                case ColType.Name: return cusVar.Name;
                case ColType.Type: return CustomVar.GetCusType(cusVar.CusType);
                case ColType.Unit: return cusVar.Unit;
                default: return null;
            }
        }
    }
}
