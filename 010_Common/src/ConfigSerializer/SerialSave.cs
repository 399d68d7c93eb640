namespace Common.ConfigSerializer
{
    /// <summary>
    /// A board's serial number as saved against its GUID (bare uppercase hex), with whether the
    /// board was found in order and, if not, why.
    /// </summary>
    public class SerialSave
    {
        public string Guid { get; set; } = "";

        public string SerialNumber { get; set; } = "";

        public bool Normalflag { get; set; } = true;

        public string AbnormalString { get; set; } = "";
    }
}
