/*
 * Defines the REST contracts for regional configuration, work polling, update queueing and log
 * upload, plus the work-pending codes that polling returns. Each query-string name in a
 * UriTemplate binds by name to the method parameter of the same name.
 */
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Torritix.CDA.ClientServices.Contracts
{
    using System;
    using Torritix.CDA.Entitlement.Contracts;

    [ServiceContract(Namespace="http://schemas.vendor.example/Client")]
    public interface IClientSupport
    {
        [OperationContract]
        [WebGet(UriTemplate = "v1/Client/Config?r={Region}")]
        string GetRegionalConfig(string Region);

        /// <summary>
        /// The c query value binds to ClientID, and the reply is a single WorkPendingEnum code.
        /// </summary>
        [WebGet(UriTemplate = "v1/Client/Work?c={ClientID}")]
        [OperationContract]
        WorkPendingEnum GetHasWork(string ClientID);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "v1/Client/Update")]
        void QueueClientBits(string ClientID);
    }

    [ServiceContract(Namespace="http://schemas.vendor.example/Client")]
    public interface ILoggingService
    {
        /// <summary>
        /// WebInvoke without a Method defaults to POST, and a Stream parameter receives the raw
        /// request body.
        /// </summary>
        [WebInvoke(UriTemplate = "v1/Client/Log")]
        [OperationContract]
        void SendLog(Stream log);
    }

    /// <summary>
    /// The values are separate codes, not bit flags: Both is 5, while Entitlements|Downloads gives
    /// 3, which is Downloads. A field's default of 0 names no member.
    /// </summary>
    [DataContract(Namespace = "http://schemas.vendor.example/Client")]
    public enum WorkPendingEnum
    {
        [EnumMember]
        None = 1,
        [EnumMember]
        Entitlements = 2,
        [EnumMember]
        Downloads = 3,
        [EnumMember]
        Both = 5
    }
}
