/*
 * Opens a CdaStandIn host at a base address, which is the first argument or a localhost default.
 * It seeds the host with two entitlements bound to one asset, one pending download for "user1" and
 * two regional configs, then calls each operation over HTTP and prints the answers. The
 * entitlement, fulfillment and client-support calls go through typed channels from Client, while
 * the log is posted as raw text with WebClient. The host serves the same CdaStandIn object, so the
 * final line reads its public lists directly to show what the server side received. The host stays
 * open until Enter is pressed.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using Torritix.CDA.ClientServices.Contracts;
using Torritix.CDA.DigitalFulfillment.Contracts;
using Torritix.CDA.Entitlement.Contracts;
using Torritix.CDA.Entitlement.Contracts.Enums;
using Torritix.CDA.Entitlement.Contracts.Models;
using Torritix.CDA.Stubs;

namespace Torritix.CDA.Example
{
    /// <summary>
    /// Serves the stand-in back end with a little sample data and calls each operation once through
    /// the contracts.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Set at the start of Main, and it must be set before Client is first called, since every
        /// channel address is resolved against it.
        /// </summary>
        static Uri baseAddress;

        static T Client<T>(string path) where T : class
        {
            return new WebChannelFactory<T>(new WebHttpBinding(), new Uri(baseAddress, path)).CreateChannel();
        }

        static void Main(string[] args)
        {
            baseAddress = new Uri(args.Length > 0 ? args[0] : "http://localhost:8731/");
            var standIn = new CdaStandIn();
            // Both entitlements share this one binding list, so both are bound to ASSET-1, because
            // BoundTo matches on a binding's DeviceID.
            var asset = new List<BindingDTO> { new BindingDTO { DeviceID = "ASSET-1", DeviceType = "Laptop" } };
            // Entitlement 1 passes every check in RequestDownload: it is found, has a PackageID
            // and has 3 downloads left.
            standIn.Entitlements.Add(new EntitlementDTO { ID = 1, PackageID = 100, Name = "Photo Editor", AvailableDownloadCount = 3, DownloadStatus = EnumDownloadStatus.InstalledWithoutError, Bindings = asset });
            // No PackageID is set here, so a RequestDownload for ID 2 would answer
            // PackageNotFound.
            standIn.Entitlements.Add(new EntitlementDTO { ID = 2, Name = "Support Plan", Status = EnumEntitlementStatus.Expired, DownloadStatus = EnumDownloadStatus.InstalledWithoutError, Bindings = asset });
            var download = new DigitalDownload { PackageID = 100, Category = DownloadCategory.Software };
            download.Locales.Add(new DDLocalization { Culture = "en-US", LocalizedTitle = "Photo Editor 2" });
            download.InstallInstructions.Add(new DDInstallInstruction { InstructionType = InstructType.SilentInstallCommandArg, InstructionValue = "/quiet", Culture = "en-US" });
            // Keyed by the ExternalID that GetPendingDownloads is called with later.
            standIn.PendingDownloads["user1"] = new List<DigitalDownload> { download };
            standIn.RegionalConfigs["US"] = "mirror=us";
            standIn.RegionalConfigs["EU"] = "mirror=eu";
            // Must run before any Client call, because it adds the Entitlement/,
            // DigitalFulfillment/, Client/ and Log/ endpoints.
            var host = standIn.Open(baseAddress);

            var entitlements = Client<IDEEExternalServices>("Entitlement/");
            foreach (var entitlement in entitlements.GetEntitlements("ASSET-1"))
                Console.WriteLine("Entitlement: {0}, {1}, {2}, {3} downloads left", entitlement.Name, entitlement.Status, entitlement.DownloadStatus, entitlement.AvailableDownloadCount);
            // Prints Success. The count on entitlement 1 drops from 3 to 2 and its status becomes
            // PendingDownload; the listing above was taken earlier and still showed 3.
            Console.WriteLine("Download request: " + entitlements.RequestDownload("ASSET-1", 1));
            // Prints True and overwrites PendingDownload with DownloadinProgress, which affects
            // GetHasWork below.
            Console.WriteLine("Status update: " + entitlements.UpdateDownloadStatus("ASSET-1", 1, EnumDownloadStatus.DownloadinProgress));
            Console.WriteLine("Ping: " + entitlements.FIM_Ping());

            var fulfillment = Client<IDFEExternal>("DigitalFulfillment/");
            // The print below reads Locales[0], so each pending download must carry at least one
            // locale; the seeded one has "en-US".
            foreach (var pending in fulfillment.GetPendingDownloads("user1"))
                Console.WriteLine("Pending download: package {0}, {1}", pending.PackageID, pending.Locales[0].LocalizedTitle);
            fulfillment.SubmitMetrics(new List<DFEMetric> { new DFEMetric() });

            var client = Client<IClientSupport>("Client/");
            Console.WriteLine("Regional config (EU): " + client.GetRegionalConfig("EU"));
            // Prints None: after the status update no entitlement of ASSET-1 is PendingDownload,
            // and ASSET-1 is not yet queued.
            Console.WriteLine("Has work: " + client.GetHasWork("ASSET-1"));
            client.QueueClientBits("ASSET-1");
            // Prints Downloads, because ASSET-1 is now in QueuedClients.
            Console.WriteLine("Has work after queueing the client bits: " + client.GetHasWork("ASSET-1"));
            using (var web = new WebClient())
            {
                // The charset agrees with SendLog, which reads the body as UTF-8.
                web.Headers[HttpRequestHeader.ContentType] = "text/plain; charset=utf-8";
                web.UploadString(new Uri(baseAddress, "Log/v1/Client/Log"), "example run finished");
            }

            // Expected here: 1 metric, queued clients [ASSET-1], logs [example run finished].
            Console.WriteLine("The stand-in received: {0} metrics, queued clients [{1}], logs [{2}]",
                standIn.Metrics.Count, string.Join(", ", standIn.QueuedClients), string.Join(" | ", standIn.Logs));
            Console.WriteLine("Serving at {0}; press Enter to stop.", baseAddress);
            Console.ReadLine();
            host.Close();
        }
    }
}
