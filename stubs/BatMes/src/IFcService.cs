// Stands in for BatMes.Service.Device.Fc.IFcService (BatMes MES client SDK): the WCF contract a formation cell
// serves to the line (may a tray go in or out, a tray went in or out).
using System.ServiceModel;

namespace BatMes.Service.Device.Fc
{
    [ServiceContract]
    public interface IFcService
    {
        [OperationContract]
        bool InAuth(int cellID);

        [OperationContract]
        bool InFinished(int opsID, int cellID, string trayCode, int times);

        [OperationContract]
        bool OutAuth(int cellID);

        [OperationContract]
        bool OutFinished(int cellID, string trayCode);
    }
}
