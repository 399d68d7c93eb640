// Stands in for the BtsServer service: its install as the client finds it. The installed service is
// registered under HKLM\SYSTEM\CurrentControlSet\Services\BtsServer with its ImagePath (here Mono's
// registry), and keeps its settings in BtsServer.ini beside itself, section SERVER, which the client's
// server config reads and writes. The stand-in records its ImagePath where it may write the key (else
// it says so on its console and goes on), writes the ini with its own
// values when there is none, and takes TCPPORT and NDC_PATH from it unless --port or --data is given
// (the command line wins); LOAD=1 tells the client the server has loaded the file.
using System;
using System.Globalization;
using System.IO;
using System.Security;
using Microsoft.Win32;

namespace BtsServer
{
    public partial class ServerOptions
    {
        public const string ServiceKey = @"SYSTEM\CurrentControlSet\Services\BtsServer";
        public const string IniSection = "SERVER";

        /// <summary>
        /// The ini the options were read from (null: none).
        /// </summary>
        public string IniPath;

        public void ApplyIni(string exePath, bool portGiven, bool dataGiven)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ServiceKey))
                {
                    key.SetValue("ImagePath", exePath);
                }
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is SecurityException)
            {
                Console.WriteLine("ImagePath not recorded under HKLM\\{0} ({1}): the client's server config will not find BtsServer.ini", ServiceKey, ex.Message);
            }
            IniPath = Path.Combine(Path.GetDirectoryName(exePath), "BtsServer.ini");
            if (!File.Exists(IniPath))
            {
                Common.IniFile.Write(IniPath, IniSection, "TCPPORT", Port.ToString(CultureInfo.InvariantCulture));
                Common.IniFile.Write(IniPath, IniSection, "DBIP", "127.0.0.1");
                Common.IniFile.Write(IniPath, IniSection, "DBPORT", "3306");
                Common.IniFile.Write(IniPath, IniSection, "NDC_PATH", DataDir);
            }
            if (!portGiven)
            {
                Port = Common.IniFile.ReadInt(IniPath, IniSection, "TCPPORT", Port.ToString(CultureInfo.InvariantCulture));
            }
            if (!dataGiven)
            {
                string ndc = Common.IniFile.Read(IniPath, IniSection, "NDC_PATH", DataDir);
                if (ndc.Length > 0) DataDir = ndc;
            }
            Common.IniFile.Write(IniPath, IniSection, "LOAD", "1");
        }
    }
}
