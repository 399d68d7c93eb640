namespace WpfCommon.Models
{
    /// <summary>
    /// A row of two texts shown side by side (the side bar's "units | version", "unit | serial"
    /// and "unit | GUID" lists).
    /// </summary>
    public class CommonItemModel
    {
        public string Item1 { get; set; }

        public string Item2 { get; set; }
    }
}
