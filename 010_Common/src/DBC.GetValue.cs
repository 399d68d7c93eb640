namespace Common
{
    public partial class DBC
    {
        /// <summary>
        /// The physical value of an integer signal's raw value: the integer of nLength bits
        /// (sign-extended when signed), times the factor, plus the offset.
        /// </summary>
        public static double GetValue(ulong nRaw, double dFactor, double dOffset, bool bSigned, int nLength)
        {
            return ToInteger(nRaw, nLength, bSigned) * dFactor + dOffset;
        }

        /// <summary>
        /// The value of an SMBus bit field as it is stored (factor 1, no offset).
        /// </summary>
        public static double GetValue(ulong nRaw, uint nFormat, int nLength)
        {
            return GetValue(nRaw, nFormat, nLength, 1, 0);
        }
    }
}
