/*
 * Wraps each service reply in a result code and a message, and adds a generic subclass that also
 * carries a typed payload.
 */
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    /// <summary>
    /// 服务返回结果
    /// </summary>
    [DataContract]
    public class ServiceResult
    {
        /// <summary>
        /// 结果代码
        /// </summary>
        [DataMember]
        public ResultCode Code { get; set; }

        /// <summary>
        /// 返回结果消息
        /// </summary>
        [DataMember]
        public string Message { get; set; }
    }

    /// <summary>
    /// 类型化结果
    /// </summary>
    [DataContract]
    public class ServiceResult<T> : ServiceResult
    {
        /// <summary>
        /// Typed payload that is default(T) when unset and is serialized together with the
        /// inherited Code and Message.
        /// </summary>
        [DataMember]
        public T Data { get; set; }
    }
}
