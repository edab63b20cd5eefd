using System;
using System.Collections.Generic;

using System.ServiceModel;
using System.ServiceModel.Web;

namespace Torritix.CDA.DigitalFulfillment.Contracts
{
    /// <summary>
    /// Both operations are POST with a bare parameter; the body shape depends on the endpoint's
    /// body style.
    /// </summary>
    [ServiceContract(Namespace = "http://schemas.vendor.example/DFE")]
    public interface IDFEExternal
    {

        /// <summary>
        /// Retrieves pending downloads for the specified user
        /// </summary>
        /// <param Name="ExternalID">IIS Forms User</param>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "v1/PendingDownloads")]
        List<DigitalDownload> GetPendingDownloads(string ExternalID);

        /// <summary>
        /// Submit metrics for the specific Client Run
        /// </summary>
        /// <param Name="Metrics">List of Metrics</param>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "v1/Metrics")]
        void SubmitMetrics(List<DFEMetric> Metrics);

    } // End Interface Definition
}
