// Stands in for BatMes.Service.SDK.Fc.IFc (BatMes MES client SDK): the formation (FC) calls
// the auto line makes.
using System.Collections.Generic;
using BatMes.Enums;
using BatMes.Service.Model;
using BatMes.Utils.NetworkProtocolAbout;

namespace BatMes.Service.SDK.Fc
{
    public interface IFc
    {
        ServiceResult<string> ProcessFile(int operationId, int warranty);

        ServiceResult<Dictionary<string, string>> Result(int operationId, string[] cellCodes);

        ServiceResult<string> CompleteTesting(string cellCode, int operationId, int pedestal, Dictionary<BatteryFcResultParameter, decimal> parameters, string resultFile, int userId);

        ServiceResult<Dictionary<int, ChannelStatus>> ChannelStatus(string fixtureName);

        ServiceResult<bool> CompleteCalibration(string cellMakerCode, string toolingCode, FcCellCaliResult result, bool isRetry, string[] resultFiles, int userId);
    }
}
