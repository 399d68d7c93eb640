namespace Common
{
    public static partial class ValueValidate
    {
        /// <summary>
        /// A value in scientific notation with the given number of decimals and at least
        /// nExpDigits digits of exponent (one at least): 0.0001234 with 3 and 0 gives "1.234E-4".
        /// </summary>
        public static string ScientificCountingMethod(double value, int nDecimals, int nExpDigits)
        {
            string format = "0." + new string('0', nDecimals > 0 ? nDecimals : 1)
                + "E+" + new string('0', nExpDigits > 0 ? nExpDigits : 1);
            return value.ToString(format, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
