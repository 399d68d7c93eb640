// Stands in for BatMes.Device.FC.M2Service.IService (BatMes MES client SDK): the WCF contract of the line's M2
// dispatcher, through which a formation cell reports a tray put in, asks for a tray to be taken out and asks
// about a tooling.
using System.ServiceModel;
using BatMes.Enums;

namespace BatMes.Device.FC.M2Service
{
    [ServiceContract]
    public interface IService
    {
        [OperationContract]
        bool InFinished(TrayAttr trayAttr, string trayCode, string cellMakerCode, int opsID, int times);

        [OperationContract]
        bool OutReady(string cellMakerCode, int opsID, TrayAttr trayAttr, string trayCode);

        [OperationContract]
        ToolingInfo ToolingInfo(string trayCode);
    }
}
