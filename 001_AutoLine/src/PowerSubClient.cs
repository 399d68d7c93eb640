using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using BTSData;
using Common;
using WCFManager;

[DebuggerStepThrough()]
[GeneratedCode("System.ServiceModel", "3.0.0.0")]
public class PowerSubClient : ClientBase<IPowerSub>, IPowerSub
{

    public PowerSubClient()
    {
    }

    public PowerSubClient(string endpointConfigurationName) :
        base(endpointConfigurationName)
    {
    }

    public PowerSubClient(string endpointConfigurationName, string remoteAddress) :
        base(endpointConfigurationName, remoteAddress)
    {
    }

    public PowerSubClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
        base(endpointConfigurationName, remoteAddress)
    {
    }

    public PowerSubClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
        base(binding, remoteAddress)
    {
    }

    public bool GetTrayReq(int cellID, string TrayCode)
    {
        return base.Channel.GetTrayReq(cellID, TrayCode);
    }

    public bool Fire(int cellID, string TrayCode)
    {
        return base.Channel.Fire(cellID, TrayCode);
    }

}
