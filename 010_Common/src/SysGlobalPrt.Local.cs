using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Common
{
    public partial class SysGlobalPrt
    {
        /// <summary>
        /// The tail battery check: how many batteries, and the time out (ms, as text).
        /// </summary>
        public string TailBatteryCount { get; set; } = "";

        public string TailBatteryTimeOut { get; set; } = "";

        /// <summary>
        /// 0: protect the channel when the inventory (PAN) check fails.
        /// </summary>
        public int PrtWhenPanErr { get; set; }

        /// <summary>
        /// The press check: the pressure condition and the low voltage limit (base units, as text).
        /// </summary>
        public string PressCheckCnd { get; set; } = "";

        public string PressCheckVoltL { get; set; } = "";

        /// <summary>
        /// Where the client keeps the global protection it last set.
        /// </summary>
        public static string FilePath()
        {
            return Path.Combine(BTS.ConfigDir(), "GlobalPrt.xml");
        }

        /// <summary>
        /// The global protection the client last saved (a new, empty one when none was saved).
        /// </summary>
        public static SysGlobalPrt Load()
        {
            string path = FilePath();
            if (!File.Exists(path))
            {
                return new SysGlobalPrt();
            }
            try
            {
                using (FileStream fs = File.OpenRead(path))
                {
                    return (SysGlobalPrt)new XmlSerializer(typeof(SysGlobalPrt)).Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SysGlobalPrt.Load " + ex.ToString());
                return new SysGlobalPrt();
            }
        }

        /// <summary>
        /// Keeps these values as the client's global protection.
        /// </summary>
        public void Save()
        {
            using (FileStream fs = File.Create(FilePath()))
            {
                new XmlSerializer(typeof(SysGlobalPrt)).Serialize(fs, this);
            }
        }

        /// <summary>
        /// Whether every value equals the other's.
        /// </summary>
        public bool Equal(SysGlobalPrt other)
        {
            if (null == other)
            {
                return false;
            }
            foreach (PropertyInfo p in typeof(SysGlobalPrt).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanRead && p.GetIndexParameters().Length == 0 && !Equals(p.GetValue(this, null), p.GetValue(other, null)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
