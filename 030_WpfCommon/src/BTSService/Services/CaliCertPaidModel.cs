namespace BTSService.Services
{
    /// <summary>
    /// Whether the CNAS certificate of a lower machine (by its GUID) is paid for.
    /// </summary>
    public class CaliCertPaidModel
    {
        public string GUID { get; set; }

        public bool isPay { get; set; }
    }
}
