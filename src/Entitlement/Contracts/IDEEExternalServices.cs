/*
 * Declares a WCF service contract whose four operations are exposed as HTTP GET endpoints under a
 * v1/ path. Each operation's arguments are bound from the query-string variables named in its
 * UriTemplate.
 */
using System.Collections.Generic;
using Torritix.CDA.Entitlement.Contracts.Models;
using System.ServiceModel;
using Torritix.CDA.Entitlement.Contracts.Enums;
namespace Torritix.CDA.Entitlement.Contracts
{
    [ServiceContract]
    public interface IDEEExternalServices
    {

        /// <summary>
        /// The AId query value fills AssetID through the {AssetID} template variable.
        /// </summary>
        [OperationContract]
        [System.ServiceModel.Web.WebGet(UriTemplate = "v1/GetEntitlements?AId={AssetID}")]
        List<EntitlementDTO>GetEntitlements(string AssetID);

        /// <summary>
        /// EID binds to an int parameter, so its query value must parse as an integer.
        /// </summary>
        [System.ServiceModel.Web.WebGet(UriTemplate = "v1/RequestDownload?AId={AssetID}&EID={EntitlementID}")]
        [OperationContract]
        EnumRequestStatus RequestDownload(string AssetID, int EntitlementID);


        /// <summary>
        /// The Status query value is converted into an EnumDownloadStatus member before the call.
        /// </summary>
        [OperationContract]
        [System.ServiceModel.Web.WebGet(UriTemplate = "v1/UpdateDownloadStatus?AId={AssetID}&EID={EntitlementID}&Status={status}")]
        bool UpdateDownloadStatus(string AssetID, int EntitlementID, EnumDownloadStatus status);

        [OperationContract]
        [System.ServiceModel.Web.WebGet(UriTemplate = "v1/FIM_Ping")]
        string FIM_Ping();
    }
}
