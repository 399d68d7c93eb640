namespace BTSService.Services
{
    /// <summary>
    /// A module (by its GUID) and the serial number it is bound to.
    /// </summary>
    public class DevSnBindInfo
    {
        public string DevGuid { get; set; }

        public string SN { get; set; }
    }
}
