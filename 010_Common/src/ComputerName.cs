using System;

namespace Common
{
    /// <summary>
    /// The names and IDs a station goes by in file names, MES records and database keys, all made
    /// from the computer's name: the computer ID is its name, a device's (machine) ID is the
    /// computer ID followed by the device number in two digits. Where a caller passes a flag, true
    /// gives the ID in capitals.
    /// </summary>
    public static class ComputerName
    {
        public static string GetName()
        {
            return Environment.MachineName;
        }

        public static string GetAtlName(bool bUpper = true)
        {
            return Case(GetName(), bUpper);
        }

        public static string GetAtlComID(bool bUpper)
        {
            return Case(GetName(), bUpper);
        }

        /// <summary>
        /// The ID of a device (1-based) of this station: the computer ID and the device number in two
        /// digits, e.g. "FORM01" + "03".
        /// </summary>
        public static string GetAtlDevID(int nDevID, bool bUpper)
        {
            return GetAtlComID(bUpper) + nDevID.ToString("D2");
        }

        public static string GetMacID(int nDevID, bool bUpper)
        {
            return GetAtlDevID(nDevID, bUpper);
        }

        public static string GetTelletiaComID()
        {
            return GetAtlComID(true);
        }

        public static string GetTSCComName()
        {
            return GetAtlComID(true);
        }

        /// <summary>
        /// The computer number the IFactory dispatch table keys a fixture's rows by: the ID of the
        /// fixture's place on this station.
        /// </summary>
        public static string GetIFactoryComputerMacno(int nFixID)
        {
            return GetMacID(nFixID, true);
        }

        private static string Case(string name, bool bUpper)
        {
            return bUpper ? name.ToUpperInvariant() : name;
        }
    }
}
