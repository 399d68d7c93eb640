using Bramedor.BTS.Service.TELLETIA;
using System.Collections.Generic;
using System.ServiceModel;

namespace Bramedor.BTS.Service;

/// <summary>
/// 上层给BTS发消息接口
/// </summary>
[ServiceContract]
public interface IBTSService
{
    /// <summary>
    /// Carries the MES verdict for a cell to the BTS; pairs with TestFinishWithTelletiaMes on the
    /// other contract.
    /// </summary>
    [OperationContract]
    ServiceResult TestResultWithTelletiaMes(MesResult mesResult);
    
    /// <summary>
    /// 定时检测BTS在线状态
    /// </summary>
    /// <param name="time">时间戳</param>
    /// <returns>时间戳</returns>
    [OperationContract]
    ServiceResult<long> Heartbeat(long time);

    [OperationContract]
    ServiceResult<Dictionary<string, CellInfo>> CellsInfo();

    [OperationContract]
    ServiceResult TestReady(TestSetting testSetting);
    
    /// <summary>
    /// Same purpose as TestReady, but the settings come as a FileSetting rather than a TestSetting.
    /// </summary>
    [OperationContract]
    ServiceResult TestReadyWithFile(FileSetting fileSetting);
}
