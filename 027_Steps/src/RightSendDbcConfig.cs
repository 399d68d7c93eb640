using System;
using System.Collections.Generic;
using System.IO;
using Common;

namespace Steps
{
    /// <summary>
    /// The frames the channel menu's send dialogs (BinDataWnd in ShowMode.Send) last sent: the CAN
    /// and RS485 packages and the SMBus data, kept between sends as package files under the config
    /// folder (RightSendDbc\Can1.xml ..., Rs4851.xml ..., Smbus.xml). LoadConfig reads as
    /// many of each as the dialog offers; SaveConfig writes the lists back, so a list saved empty
    /// is empty at the next load.
    /// </summary>
    public class RightSendDbcConfig
    {
        private const string CanName = "Can";
        private const string Rs485Name = "Rs485";
        private const string SmbusName = "Smbus.xml";

        public List<DBC> ListCanBin { get; set; } = new List<DBC>();

        public List<DBC> ListRs485Bin { get; set; } = new List<DBC>();

        public SMBUS BinSmbus { get; set; } = new SMBUS();

        private static string ConfigDir()
        {
            return Path.Combine(BTS.ConfigDir(), "RightSendDbc");
        }

        private static string FramePath(string name, int index)
        {
            return Path.Combine(ConfigDir(), string.Format("{0}{1}.xml", name, index + 1));
        }

        /// <summary>
        /// The saved frames: nCanCount CAN packages, nRs485Count RS485 packages and, when
        /// nSmbusCount is not 0, the SMBus data. A frame never saved is a new, empty one of its bus.
        /// </summary>
        public static RightSendDbcConfig LoadConfig(uint nCanCount, uint nRs485Count, uint nSmbusCount)
        {
            RightSendDbcConfig config = new RightSendDbcConfig();
            config.ListCanBin = LoadFrames(CanName, nCanCount, DBC.Type.CAN_DBC);
            config.ListRs485Bin = LoadFrames(Rs485Name, nRs485Count, DBC.Type.Rs485_DBC);
            if (nSmbusCount > 0)
            {
                string path = Path.Combine(ConfigDir(), SmbusName);
                SMBUS smbus = File.Exists(path) ? XmlSMBUS.LoadFile(path) : null;
                if (smbus != null)
                {
                    config.BinSmbus = smbus;
                }
            }
            return config;
        }

        private static List<DBC> LoadFrames(string name, uint nCount, DBC.Type sendType)
        {
            List<DBC> list = new List<DBC>();
            for (int i = 0; i < nCount; i++)
            {
                string path = FramePath(name, i);
                DBC dbc = File.Exists(path) ? XmlDBC.LoadFile(path) : null;
                if (dbc == null)
                {
                    dbc = new DBC();
                    dbc.sendType = sendType;
                }
                list.Add(dbc);
            }
            return list;
        }

        /// <summary>
        /// Writes the lists and the SMBus data back; frames past the end of a list are deleted.
        /// </summary>
        public void SaveConfig()
        {
            try
            {
                Directory.CreateDirectory(ConfigDir());
                SaveFrames(CanName, ListCanBin);
                SaveFrames(Rs485Name, ListRs485Bin);
                if (BinSmbus != null)
                {
                    SMBUS smbus = BinSmbus.Clone();
                    smbus.Path = Path.Combine(ConfigDir(), SmbusName);
                    XmlSMBUS.SaveFile(smbus, "", 0);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private static void SaveFrames(string name, List<DBC> list)
        {
            int count = list == null ? 0 : list.Count;
            for (int i = 0; i < count; i++)
            {
                DBC dbc = list[i].Clone();
                dbc.DBCFilePath = FramePath(name, i);
                XmlDBC.SaveFile(dbc, "", 0);
            }
            // The files after the list's end are left from an earlier, longer list.
            for (int i = count; File.Exists(FramePath(name, i)); i++)
            {
                File.Delete(FramePath(name, i));
            }
        }
    }
}
