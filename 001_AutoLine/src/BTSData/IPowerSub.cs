using System.ServiceModel;

namespace BTSData
{
    /// <summary>
    /// The power substation's service the line calls (PowerSubClient): ask for a tray to be fetched
    /// from a cell, and report a fire in a cell, each with the tray's code.
    /// </summary>
    [ServiceContract]
    public interface IPowerSub
    {
        [OperationContract]
        bool GetTrayReq(int cellID, string TrayCode);

        [OperationContract]
        bool Fire(int cellID, string TrayCode);
    }
}
