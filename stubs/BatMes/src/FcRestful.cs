// Stands in for BatMes.Service.SDK.Fc.FcRestful (BatMes MES client SDK, REST client):
// CompleteTesting records what it is sent for a cell at an operation; Result answers, for each
// cell sent that was completed at that operation, the grade "0" (the grade the auto line's own
// simulated docking gives a cell) and leaves out cells never completed there; ProcessFile
// answers the step file the MES keeps for the operation and warranty; CompleteCalibration records a
// cell's calibration result for a tooling; ChannelStatus answers the channel states the MES holds for a
// fixture.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using BatMes.Enums;
using BatMes.Service.Model;
using BatMes.Utils.NetworkProtocolAbout;

namespace BatMes.Service.SDK.Fc
{
    public class FcRestful : IFc
    {
        public ServiceResult<string> ProcessFile(int operationId, int warranty)
        {
            ServiceResult<string> result = new ServiceResult<string>();
            string dir = MesStore.ProcessDir;
            string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, string.Format("{0}-{1}.*", operationId, warranty)) : new string[0];
            if (files.Length == 0)
            {
                result.Code = ServiceResultCode.Error;
                result.Message = string.Format("no step file for operation {0}, warranty {1}", operationId, warranty);
                return result;
            }
            result.Code = ServiceResultCode.Success;
            result.Data = files[0];
            return result;
        }

        public ServiceResult<Dictionary<string, string>> Result(int operationId, string[] cellCodes)
        {
            ServiceResult<Dictionary<string, string>> result = new ServiceResult<Dictionary<string, string>>();
            result.Data = new Dictionary<string, string>();
            foreach (string cell in cellCodes ?? new string[0])
            {
                string file = MesStore.ResultFile(operationId, cell);
                if (!File.Exists(file))
                {
                    continue;
                }
                result.Data[cell] = "0";
            }
            result.Code = ServiceResultCode.OK;
            return result;
        }

        public ServiceResult<string> CompleteTesting(string cellCode, int operationId, int pedestal, Dictionary<BatteryFcResultParameter, decimal> parameters, string resultFile, int userId)
        {
            ServiceResult<string> result = new ServiceResult<string>();
            if (string.IsNullOrWhiteSpace(cellCode))
            {
                result.Code = ServiceResultCode.Error;
                result.Message = "no cell code";
                return result;
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("pedestal=" + pedestal.ToString(CultureInfo.InvariantCulture));
            sb.AppendLine("user=" + userId.ToString(CultureInfo.InvariantCulture));
            sb.AppendLine("file=" + resultFile);
            if (parameters != null)
            {
                foreach (KeyValuePair<BatteryFcResultParameter, decimal> kv in parameters)
                {
                    sb.AppendLine(kv.Key + "=" + kv.Value.ToString(CultureInfo.InvariantCulture));
                }
            }
            string file = MesStore.ResultFile(operationId, cellCode);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, sb.ToString());
            result.Code = ServiceResultCode.Ok;
            result.Data = cellCode;
            return result;
        }

        public ServiceResult<Dictionary<int, ChannelStatus>> ChannelStatus(string fixtureName)
        {
            ServiceResult<Dictionary<int, ChannelStatus>> reply = new ServiceResult<Dictionary<int, ChannelStatus>>();
            if (string.IsNullOrWhiteSpace(fixtureName))
            {
                reply.Code = ServiceResultCode.Error;
                reply.Message = "no fixture name";
                return reply;
            }
            Dictionary<int, ChannelStatus> statuses = new Dictionary<int, ChannelStatus>();
            string file = MesStore.ChannelFile(fixtureName);
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] kv = line.Split('=');
                    int channel;
                    ChannelStatus status;
                    if (kv.Length == 2 && int.TryParse(kv[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out channel)
                        && System.Enum.TryParse(kv[1].Trim(), true, out status))
                    {
                        statuses[channel] = status;
                    }
                }
            }
            reply.Code = ServiceResultCode.Ok;
            reply.Data = statuses;
            return reply;
        }

        public ServiceResult<bool> CompleteCalibration(string cellMakerCode, string toolingCode, FcCellCaliResult result, bool isRetry, string[] resultFiles, int userId)
        {
            ServiceResult<bool> reply = new ServiceResult<bool>();
            if (string.IsNullOrWhiteSpace(cellMakerCode) || string.IsNullOrWhiteSpace(toolingCode))
            {
                reply.Code = ServiceResultCode.Error;
                reply.Message = "no cell or tooling code";
                return reply;
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("result=" + result);
            sb.AppendLine("retry=" + isRetry);
            sb.AppendLine("user=" + userId.ToString(CultureInfo.InvariantCulture));
            if (resultFiles != null)
            {
                foreach (string f in resultFiles)
                {
                    sb.AppendLine("file=" + f);
                }
            }
            string file = MesStore.CalibrationFile(cellMakerCode, toolingCode);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, sb.ToString());
            reply.Code = ServiceResultCode.Ok;
            reply.Data = true;
            return reply;
        }
    }
}
