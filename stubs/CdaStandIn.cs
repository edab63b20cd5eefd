// Stand-in for the back-end servers behind the four service contracts, which can't be had here.
// It keeps its state in memory, in public fields that its caller fills and reads, and does each
// operation's work from its input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using Torritix.CDA.ClientServices.Contracts;
using Torritix.CDA.DigitalFulfillment.Contracts;
using Torritix.CDA.Entitlement.Contracts;
using Torritix.CDA.Entitlement.Contracts.Enums;
using Torritix.CDA.Entitlement.Contracts.Models;

namespace Torritix.CDA.Stubs
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class CdaStandIn : IDEEExternalServices, IDFEExternal, IClientSupport, ILoggingService
    {
        public List<EntitlementDTO> Entitlements = new List<EntitlementDTO>();
        public Dictionary<string, List<DigitalDownload>> PendingDownloads = new Dictionary<string, List<DigitalDownload>>();
        public Dictionary<string, string> RegionalConfigs = new Dictionary<string, string>();
        public List<DFEMetric> Metrics = new List<DFEMetric>();
        public List<string> QueuedClients = new List<string>();
        public List<string> Logs = new List<string>();

        /// <summary>
        /// An entitlement belongs to an asset through a binding whose DeviceID is the AssetID.
        /// </summary>
        IEnumerable<EntitlementDTO> BoundTo(string assetID)
        {
            return Entitlements.Where(e => e.Bindings != null && e.Bindings.Any(b => b.DeviceID == assetID));
        }

        EntitlementDTO Find(string assetID, int entitlementID)
        {
            return BoundTo(assetID).FirstOrDefault(e => e.ID == entitlementID);
        }

        public List<EntitlementDTO> GetEntitlements(string AssetID)
        {
            return BoundTo(AssetID).ToList();
        }

        public EnumRequestStatus RequestDownload(string AssetID, int EntitlementID)
        {
            var entitlement = Find(AssetID, EntitlementID);
            if (entitlement == null)
                return EnumRequestStatus.AssetIDNotFound;
            if (entitlement.PackageID == null)
                return EnumRequestStatus.PackageNotFound;
            if (entitlement.AvailableDownloadCount <= 0)
                return EnumRequestStatus.MaxDownloadReached;
            entitlement.AvailableDownloadCount--;
            entitlement.DownloadStatus = EnumDownloadStatus.PendingDownload;
            return EnumRequestStatus.Success;
        }

        public bool UpdateDownloadStatus(string AssetID, int EntitlementID, EnumDownloadStatus status)
        {
            var entitlement = Find(AssetID, EntitlementID);
            if (entitlement == null)
                return false;
            entitlement.DownloadStatus = status;
            return true;
        }

        public string FIM_Ping()
        {
            return DateTime.UtcNow.ToString("o");
        }

        public List<DigitalDownload> GetPendingDownloads(string ExternalID)
        {
            List<DigitalDownload> downloads;
            return ExternalID != null && PendingDownloads.TryGetValue(ExternalID, out downloads) ? downloads : new List<DigitalDownload>();
        }

        public void SubmitMetrics(List<DFEMetric> Metrics)
        {
            this.Metrics.AddRange(Metrics);
        }

        public string GetRegionalConfig(string Region)
        {
            string config;
            return Region != null && RegionalConfigs.TryGetValue(Region, out config) ? config : null;
        }

        /// <summary>
        /// Compares to members, as the values of WorkPendingEnum are not contiguous.
        /// </summary>
        public WorkPendingEnum GetHasWork(string ClientID)
        {
            bool entitlements = BoundTo(ClientID).Any(e => e.DownloadStatus == EnumDownloadStatus.PendingDownload);
            bool downloads = QueuedClients.Contains(ClientID);
            if (entitlements && downloads)
                return WorkPendingEnum.Both;
            if (entitlements)
                return WorkPendingEnum.Entitlements;
            return downloads ? WorkPendingEnum.Downloads : WorkPendingEnum.None;
        }

        public void QueueClientBits(string ClientID)
        {
            QueuedClients.Add(ClientID);
        }

        public void SendLog(Stream log)
        {
            using (var reader = new StreamReader(log, Encoding.UTF8))
                Logs.Add(reader.ReadToEnd());
        }

        /// <summary>
        /// One WebHttpBinding endpoint a contract, as Mono's WebServiceHost refuses one class with
        /// several contracts.
        /// </summary>
        public ServiceHost Open(Uri baseAddress)
        {
            var host = new ServiceHost(this, baseAddress);
            var endpoints = new Dictionary<Type, string>
            {
                { typeof(IDEEExternalServices), "Entitlement/" },
                { typeof(IDFEExternal), "DigitalFulfillment/" },
                { typeof(IClientSupport), "Client/" },
                { typeof(ILoggingService), "Log/" },
            };
            foreach (var endpoint in endpoints)
                host.AddServiceEndpoint(endpoint.Key, new WebHttpBinding(), endpoint.Value).EndpointBehaviors.Add(new WebHttpBehavior());
            host.Open();
            return host;
        }
    }
}
