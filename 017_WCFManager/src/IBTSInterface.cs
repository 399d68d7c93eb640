/*
 * Serves three service contracts for the scheduling side through one class. Heartbeats, test
 * settings, end-of-test cell queries, results, data strings and tray-placed notices are forwarded
 * to the shared MiddleNotify instance, and its answer is passed back. Most forwarding members
 * catch any exception, log it and return a default-constructed result, or the string "false", so
 * no exception reaches the caller. Contract members the class does not serve throw
 * NotSupportedException.
 */
using Common;
using BatMes.Service.SDK;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Bramedor.BTS.Service;
using BatMes.Service.Device.Fc;

namespace WCFManager
{
    /// <summary>
    /// 提供给调度系统的WCF接口
    /// </summary>
    public class IBTSInterface : IGetAPIStart, Bramedor.BTS.Service.IBTSService, BatMes.Service.Device.Fc.IFcService
    {
        /// <summary>
        /// 如果Heartbeat中的时间大于0，则为网络正常情况下调用，心跳轮询间隔/毫秒。返回自己的间隔，通知条码系统调整心跳轮询间隔；如果Heartbeat中的时间等于0，则为网络中断再连接后调用。
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public ServiceResult<int> Heartbeat(int time)
        {
            try
            {
                return MiddleNotify.Instance.HeartBeat(time);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new ServiceResult<int>();
            }
        }

        /// <summary>
        /// 测试前设备检查/下发测试数据
        /// </summary>
        /// <param name="testSetting"></param>
        /// <returns></returns>
        public ServiceResult TestReady(TestSetting testSetting)
        {
            try
            {
                // The settings are turned into JSON only so they can be logged before forwarding.
                // If serialization throws, the catch below handles it and the settings are never
                // forwarded.
                string regInfo = Newtonsoft.Json.JsonConvert.SerializeObject(testSetting);
                LogFile.LogHit(string.Format("接收调度下发数据:{0}",regInfo));
                return MiddleNotify.Instance.GetStartinfo(testSetting);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new ServiceResult();
            }
         
        }

        /// <summary>
        /// 无
        /// </summary>
        /// <param name="fileSetting"></param>
        /// <returns></returns>
        ServiceResult IBTSService.TestReadyWithFile(FileSetting fileSetting)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 测试结束调用
        /// </summary>
        /// <returns></returns>
        public ServiceResult<Dictionary<string, CellInfo>> CellsInfo()
        {
            try
            {
              return MiddleNotify.Instance.CellsInfo();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new ServiceResult<Dictionary<string, CellInfo>>();
            }
           
        }

        /// <summary>
        /// 测试结束情况下，结果通知接口，成功通知条码系统已经正常接收return true；失败通知条码系统接收失败，return false。
        /// </summary>
        /// <param name="mesResult"></param>
        /// <returns></returns>
        public ServiceResult TestResultWithTelletiaMes(Bramedor.BTS.Service.TELLETIA.MesResult mesResult)
        {
            try
            {
                return MiddleNotify.Instance.GetReslut(mesResult);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new ServiceResult<Int32>();
            }
          
        }

        /// <summary>
        /// GetData is the only operation of the IGetAPIStart contract declared below. The string is
        /// handed to MiddleNotify unchanged, and its reply is returned as is.
        /// </summary>
        public string GetData(string strResut)
        {
            try
            {
                return MiddleNotify.Instance.GetDataInfo(strResut);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // On any exception the caller gets the literal text "false" instead of a fault.
                return "false";
            }
        }

        bool IFcService.InAuth(int cellID)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unlike the other forwarding members, this one has no try/catch, so an exception from
        /// TrayPutOK propagates to the caller. True is returned only after TrayPutOK returns.
        /// </summary>
        bool IFcService.InFinished(int opsID, int cellID, string trayCode, int times)
        {
            LogFile.LogHit(string.Format("收到子调度通知，托盘已经放好;工位：{0}，托盘条码：{1}，工序id:{2}，是否复测:{3}",cellID,trayCode,opsID,times));
            MiddleNotify.Instance.TrayPutOK(cellID, trayCode, opsID, times);
            return true;
        }

        bool IFcService.OutAuth(int cellID)
        {
            throw new NotSupportedException();
        }

        bool IFcService.OutFinished(int cellID, string trayCode)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Answers with a default result and never calls MiddleNotify, unlike the int overload
        /// above.
        /// </summary>
        public ServiceResult<long> Heartbeat(long time)
        {
            return new ServiceResult<long>();
        }
    }

    /// <summary>
    /// These WCF attributes expose GetData as a service operation.
    /// </summary>
    [ServiceContract]
    public interface IGetAPIStart
    {
        [OperationContract]
        string GetData(string str);
    }
}
