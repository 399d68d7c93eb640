namespace BTSDALib.Export
{
    /// <summary>
    /// The custom Excel export of the data analysis library. BCOReport keeps one as a field and
    /// calls nothing on it, so it holds no members yet.
    /// </summary>
    public class ExportCustomExcel
    {
    }
}
