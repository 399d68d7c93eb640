namespace BTSDALib
{
    /// <summary>
    /// What an export writes beside a channel's records: the device type the test ran on, the
    /// battery mass and the barcode of the test (as the database keeps them).
    /// </summary>
    public class ExportDataTestInfo
    {
        public Common.DevType.type DevType { get; set; }

        public double BatteryMass { get; set; }

        public string Barcode { get; set; } = "";
    }
}
