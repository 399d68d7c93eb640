/*
 * Stores calibration settings for a left and a right side and saves them as UTF-8 XML in
 * Cali.config under the BTS configuration directory. LoadCaliInfo returns defaults when the file
 * is absent or cannot be read, and SaveCaliInfo logs failures instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common;

namespace AutoLine
{
    [Serializable]
    public class PowerCaliInfo
    {
        public string calToolIP;
        public string meterIP;
        public List<int> ChlList;
        public int calToolXWJNo;
        public int calMeterXWJNo;
        public int floorID;

        public PowerCaliInfo()
        {
            // Created here so a new instance has an empty, non-null channel list.
            ChlList = new List<int>();
        }
    }

    public class PowerCaliList
    {
        public PowerCaliInfo PowerCaliLeft;
        public PowerCaliInfo PowerCaliRight;

        public PowerCaliList()
        {
            PowerCaliLeft = new PowerCaliInfo();
            PowerCaliRight = new PowerCaliInfo();
        }

        /// <summary>
        /// Writes the whole list; errors are logged and not reported to the caller.
        /// </summary>
        public static void SaveCaliInfo(PowerCaliList cali)
        {
            try
            {
                string path = Common.BTS.ConfigDir() + "\\Cali.config";
                Common.Serializer.SerializerXml<PowerCaliList>(cali, path, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        public static PowerCaliList LoadCaliInfo()
        {
            // Starts from a default instance, so a missing file or a failed read still gives the
            // caller two empty entries.
            PowerCaliList cali = new PowerCaliList();
            string path = Common.BTS.ConfigDir() + "\\Cali.config";
            try
            {
                if (File.Exists(path))
                {
                    cali = Common.Serializer.DeserializeXml<PowerCaliList>(path, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            return cali;
        }
    }
}
