// Stands in for BatMes.Service.Model.ServiceResult<T> (BatMes MES client SDK): the answer of
// one MES call, its code, message and data.
namespace BatMes.Service.Model
{
    public class ServiceResult<T>
    {
        public ServiceResultCode Code { get; set; }

        public string Message { get; set; }

        public T Data { get; set; }
    }
}
