namespace Common.Nda
{
    public partial class NdaFile
    {
        /// <summary>
        /// Whether the test ran on a 9S device (the file's device entry).
        /// </summary>
        public bool Is9s()
        {
            NdaDevInfo? dev = ReadDevInfo();
            return dev.HasValue && DevType.Is9S(dev.Value.btDevType);
        }
    }
}
