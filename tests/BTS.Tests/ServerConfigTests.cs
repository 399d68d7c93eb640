/*
 * Tests SvrConfigParam, which reads and writes the server's ini file. Load parses the SERVER
 * section, fills defaults for keys the file lacks, and turns comma lists of data-type numbers into
 * typed lists; Save writes the values back. The third test ties it to BtsServer.ServerOptions,
 * which records the server exe's path in the service registry key. Load with no path then finds
 * the ini beside that exe, and ApplyIni takes a saved port at the next start unless its second
 * argument is true. The registry value is saved first and restored in finally.
 */
using System;
using System.IO;
using Microsoft.Win32;
using BTS.DevTree;
using Common.Ndc;
using Xunit;

namespace BTS.Tests
{
    public class ServerConfigTests
    {
        [Fact]
        public void ServerIniIsReadAndAnEmptyDataTypeListMeansEveryType()
        {
            string path = Path.Combine(Path.GetTempPath(), "BtsServer-" + Guid.NewGuid().ToString("N") + ".ini");
            // DF_MAIN_TYPE_79 has a non-number between two numbers, and only the two numeric
            // entries come back; DF_AUX_TYPE_79 is present but empty.
            File.WriteAllText(path, "[SERVER]\r\nTCPPORT=8101\r\nDBIP=127.0.0.1\r\nDF_MAIN_TYPE_79=2,x,4\r\nDF_AUX_TYPE_79=\r\n");
            try
            {
                SvrConfigParam config = new SvrConfigParam();

                Assert.True(config.Load(path));

                Assert.Equal(8101, config.TcpPort);
                // The file has no database port key, so 3306 is the default Load falls back to.
                Assert.Equal(3306, config.DBPort);
                Assert.Equal(new[] { NdcDefine.DfDataValueType.CapacityCharge, NdcDefine.DfDataValueType.EnergyCharge }, config.List79MainType.ToArray());
                // An empty list stands for every type, so the aux list equals
                // NdcDefine.All79DataType in the same order.
                Assert.Equal(NdcDefine.All79DataType.ToArray(), config.List79AuxType.ToArray());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SavedMergeTypesAreReadBackByLoad()
        {
            string path = Path.Combine(Path.GetTempPath(), "BtsServer-" + Guid.NewGuid().ToString("N") + ".ini");
            // The merge types are written as the enum's integer values, which is the form Load
            // converts back into DfDataValueType.
            File.WriteAllText(path, "[SERVER]\r\nMergeCap=" + (int)NdcDefine.DfDataValueType.CapacityCharge + "\r\nMergeEng=" + (int)NdcDefine.DfDataValueType.EnergyDisCharge + "\r\n");
            try
            {
                SvrConfigParam config = new SvrConfigParam();

                Assert.True(config.Load(path));

                Assert.Equal(NdcDefine.DfDataValueType.CapacityCharge, config.MergeCap);
                Assert.Equal(NdcDefine.DfDataValueType.EnergyDisCharge, config.MergeEng);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// The server config finds the server's BtsServer.ini through the installed service's
        /// ImagePath, which the server recorded at its start; a port saved there is the one the
        /// server takes at its next start.
        /// </summary>
        [Fact]
        public void TheServersOwnIniIsOpenedAndASavedPortIsTakenAtTheNextStart()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BtsServer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string exe = Path.Combine(dir, "BtsServer.exe");
            object before;
            // CreateSubKey under HKLM needs administrator rights. The old ImagePath is kept so the
            // finally block can restore it, or delete the value if there was none.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(BtsServer.ServerOptions.ServiceKey))
            {
                before = key.GetValue("ImagePath");
            }
            try
            {
                BtsServer.ServerOptions first = new BtsServer.ServerOptions();
                // This first start records exe as the service ImagePath before any ini exists, and
                // the port read back afterwards is the default 8001.
                first.ApplyIni(exe, false, true);

                SvrConfigParam config = new SvrConfigParam();
                Assert.True(config.Load());
                // IniPath may use backslashes, so they are turned into the platform separator and
                // the path is made absolute before it is compared with the ini beside the exe.
                Assert.Equal(Path.Combine(dir, "BtsServer.ini"), Path.GetFullPath(config.IniPath().Replace('\\', Path.DirectorySeparatorChar)));
                Assert.Equal(8001, config.TcpPort);
                Assert.True(config.IsSvrLoad);
                config.TcpPort = 8123;
                // Save writes to the same ini that Load found, so the next ApplyIni reads 8123
                // from it.
                config.Save();

                BtsServer.ServerOptions next = new BtsServer.ServerOptions();
                next.ApplyIni(exe, false, true);
                Assert.Equal(8123, next.Port);
                BtsServer.ServerOptions given = new BtsServer.ServerOptions();
                // With the second argument true, ApplyIni ignores the saved 8123 and keeps the
                // default 8001.
                given.ApplyIni(exe, true, true);
                Assert.Equal(8001, given.Port);
            }
            finally
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(BtsServer.ServerOptions.ServiceKey))
                {
                    if (before != null) key.SetValue("ImagePath", before);
                    else key.DeleteValue("ImagePath", false);
                }
                Directory.Delete(dir, true);
            }
        }
    }
}
