// Stands in for BatMes.Service.Model.ServiceResultCode (BatMes MES client SDK): the answer's
// code. The callers write the success code as OK, Ok and Success; they are one value.
namespace BatMes.Service.Model
{
    public enum ServiceResultCode
    {
        OK = 0,
        Ok = 0,
        Success = 0,
        Error = 1,
    }
}
