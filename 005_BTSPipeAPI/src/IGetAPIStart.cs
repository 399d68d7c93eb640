/*
 * Defines a WCF contract whose single operation maps a request string to a reply string.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// IGetAPIStart
    /// </summary>
    [ServiceContract]
    public interface IGetAPIStart
    {
        [OperationContract]
        string GetData(string str);
    }
}
