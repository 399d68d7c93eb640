/*
 * WCF service contract for messages sent upward: calibration finish, MES test file and result
 * exchange per cell, tray checks, channel status, and tray, contact, out, alarm and fire reports.
 * Every operation answers with a ServiceResult, which is generic where the operation returns data.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Bramedor.BTS.Service.TELLETIA;
using Bramedor.BTS.Service.WXA123;

namespace Bramedor.BTS.Service;

/// <summary>
/// BTS给上层发消息接口
/// </summary>
[ServiceContract]
public interface IWCSService
{
    /// <summary>
    /// 电压校准完成
    /// </summary>
    [OperationContract]
    ServiceResult CaliFinishWithWXA123(CaliResult caliResult);

    /// <summary>
    /// Asks for the test file setting of the named cell; the reply carries a FileSetting.
    /// </summary>
    [OperationContract]
    ServiceResult<FileSetting> TestFileWithTelletiaMes(string cell);

    /// <summary>
    /// Takes the TELLETIA TestResult type, which is why it is namespace-qualified, unlike the
    /// TestResult that TestFinish takes.
    /// </summary>
    [OperationContract]
    ServiceResult TestFinishWithTelletiaMes(TELLETIA.TestResult testResult);

    [OperationContract]
    ServiceResult<bool> TrayValidWithBatmes(string trayCode, string ops);

    /// <summary>
    /// Marked Obsolete, so calling it from C# draws a warning, yet it is still exposed as an
    /// operation.
    /// </summary>
    [Obsolete]
    [OperationContract]
    ServiceResult<Dictionary<int, string>> TrayBatteriesWithBatmes(string trayCode);

    [OperationContract]
    ServiceResult<FileSetting> TestFileWithBatmes(string ops);

    [OperationContract]
    ServiceResult<Dictionary<int, ChannelStatus>> ChannelStatusWithBatmes(string cell);
    
    /// <summary>
    /// 要求WCS上传电池码
    /// </summary>
    [OperationContract]
    ServiceResult<TrayInfo> TrayInfo(string cell);
    
    /// <summary>
    /// 入箱完成！
    /// </summary>
    [OperationContract]
    ServiceResult ContactFinish(string cell, bool result, string message = "");
    
    /// <summary>
    /// 试验结果
    /// </summary>
    [OperationContract]
    ServiceResult TestFinish(TestResult testResult);
    
    /// <summary>
    /// 出箱请求！
    /// </summary>
    [OperationContract]
    ServiceResult OutReady(string cell, TrayType trayType, string trayCode, string ops);
    
    /// <summary>
    /// 报警上报
    /// </summary>
    [OperationContract]
    ServiceResult CellAlarm(string cell, string code, string message = "");
    
    /// <summary>
    /// 报警上报
    /// </summary>
    [OperationContract]
    ServiceResult CellFire(string cell, string code, string message = "");
}
