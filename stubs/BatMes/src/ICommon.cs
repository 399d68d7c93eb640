// Stands in for BatMes.Service.SDK.Common.ICommon (BatMes MES client SDK): the MES's common
// queries the auto line makes.
using System.Collections.Generic;
using BatMes.Service.Model;

namespace BatMes.Service.SDK.Common
{
    public interface ICommon
    {
        ServiceResult<Dictionary<int, string>> TrayBatteryList(string trayCode);
    }
}
