using System;
using System.IO;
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
            File.WriteAllText(path, "[SERVER]\r\nTCPPORT=8101\r\nDBIP=127.0.0.1\r\nDF_MAIN_TYPE_79=2,x,4\r\nDF_AUX_TYPE_79=\r\n");
            try
            {
                SvrConfigParam config = new SvrConfigParam();

                Assert.True(config.Load(path));

                Assert.Equal(8101, config.TcpPort);
                Assert.Equal(3306, config.DBPort);
                Assert.Equal(new[] { NdcDefine.DfDataValueType.CapacityCharge, NdcDefine.DfDataValueType.EnergyCharge }, config.List79MainType.ToArray());
                Assert.Equal(NdcDefine.All79DataType.ToArray(), config.List79AuxType.ToArray());
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
