// Stands in for BatMes.Service.SDK.Common.CommonRestful (BatMes MES client SDK, REST client):
// TrayBatteryList answers the cells the MES has bound to the tray it is sent, keyed by their
// 1-based place on the tray (blank lines are empty places); a tray the MES does not know is
// an error answer.
using System.Collections.Generic;
using System.IO;
using BatMes.Service.Model;

namespace BatMes.Service.SDK.Common
{
    public class CommonRestful : ICommon
    {
        public ServiceResult<Dictionary<int, string>> TrayBatteryList(string trayCode)
        {
            ServiceResult<Dictionary<int, string>> result = new ServiceResult<Dictionary<int, string>>();
            string file = string.IsNullOrWhiteSpace(trayCode) ? null : MesStore.TrayFile(trayCode.Trim());
            if (file == null || !File.Exists(file))
            {
                result.Code = ServiceResultCode.Error;
                result.Message = string.Format("tray {0} is not bound", trayCode);
                return result;
            }
            result.Data = new Dictionary<int, string>();
            string[] lines = File.ReadAllLines(file);
            for (int i = 0; i < lines.Length; i++)
            {
                string cell = lines[i].Trim();
                if (cell.Length > 0)
                {
                    result.Data[i + 1] = cell;
                }
            }
            result.Code = ServiceResultCode.OK;
            result.Message = string.Format("{0} cells", result.Data.Count);
            return result;
        }
    }
}
