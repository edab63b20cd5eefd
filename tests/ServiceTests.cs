/*
 * Tests each service operation end to end against a fresh CdaStandIn on a free loopback port.
 * xUnit builds a new ServiceTests for every test, so the constructor seeds one entitlement (ID 11,
 * bound to ASSET1) and opens the host, and Dispose closes it. Each test calls through a typed WCF
 * web channel or plain WebClient. It then checks the answer, or the served instance's public
 * fields, since the host runs on that same object. Some tests add data to those fields after the
 * host is open, which works because the operations read them at call time.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Web;
using Torritix.CDA.ClientServices.Contracts;
using Torritix.CDA.DigitalFulfillment.Contracts;
using Torritix.CDA.Entitlement.Contracts;
using Torritix.CDA.Entitlement.Contracts.Enums;
using Torritix.CDA.Entitlement.Contracts.Models;
using Torritix.CDA.Stubs;
using Xunit;

namespace Torritix.CDA.Tests
{
    public class ServiceTests : IDisposable
    {
        /// <summary>
        /// This is the object the host serves, so the tests can seed it and inspect it without
        /// going through the service.
        /// </summary>
        readonly CdaStandIn standIn = new CdaStandIn();
        readonly Uri baseAddress;
        readonly ServiceHost host;

        public ServiceTests()
        {
            // Port 0 lets the OS pick a free port. The listener is stopped before Open so that the
            // host can bind the same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The trailing slash makes the relative paths in Client resolve beneath the root.
            baseAddress = new Uri("http://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/");
            listener.Stop();
            // Non-default values (Upgraded, DownloadedWithoutError, a count of 2, one attribute
            // and one binding) let the round trip show that each field really travels.
            standIn.Entitlements.Add(new EntitlementDTO
            {
                ID = 11, PackageID = 500, Name = "Suite", Status = EnumEntitlementStatus.Upgraded,
                DownloadStatus = EnumDownloadStatus.DownloadedWithoutError, AvailableDownloadCount = 2,
                Attributes = new List<AttributeDTO> { new AttributeDTO { Name = "Edition", Value = "Pro", Required = true } },
                Bindings = new List<BindingDTO> { new BindingDTO { DeviceID = "ASSET1", DeviceType = "PC" } },
            });
            host = standIn.Open(baseAddress);
        }

        public void Dispose()
        {
            // Frees the port and stops the host before the next test builds its own.
            host.Close();
        }

        T Client<T>(string path) where T : class
        {
            return new WebChannelFactory<T>(new WebHttpBinding(), new Uri(baseAddress, path)).CreateChannel();
        }

        [Fact]
        public void EntitlementsForAnAssetComeBackWithListsAndEnums()
        {
            // Assert.Single fails unless exactly one entitlement comes back, and it returns that
            // one.
            var entitlement = Assert.Single(Client<IDEEExternalServices>("Entitlement/").GetEntitlements("ASSET1"));

            Assert.Equal(500, entitlement.PackageID);
            Assert.Equal(EnumEntitlementStatus.Upgraded, entitlement.Status);
            Assert.Equal(EnumDownloadStatus.DownloadedWithoutError, entitlement.DownloadStatus);
            Assert.Equal("Pro", entitlement.Attributes[0].Value);
            Assert.Equal("PC", entitlement.Bindings[0].DeviceType);
        }

        [Fact]
        public void DownloadRequestSucceeds()
        {
            Assert.Equal(EnumRequestStatus.Success, Client<IDEEExternalServices>("Entitlement/").RequestDownload("ASSET1", 11));
            // 2 becomes 1: Entitlements[0] is the very object the server changed.
            Assert.Equal(1, standIn.Entitlements[0].AvailableDownloadCount);
        }

        [Fact]
        public void DownloadStatusSentByNameReachesTheEntitlement()
        {
            Assert.True(Client<IDEEExternalServices>("Entitlement/").UpdateDownloadStatus("ASSET1", 11, EnumDownloadStatus.InstalledWithoutError));
            Assert.Equal(EnumDownloadStatus.InstalledWithoutError, standIn.Entitlements[0].DownloadStatus);
        }

        [Fact]
        public void PingAnswersWithTheServerTime()
        {
            // FIM_Ping sends an "o" round-trip UTC string. DateTime.Parse turns it into local
            // time, so ToUniversalTime brings it back for the comparison. The one-minute margin
            // allows for call delay.
            var answer = DateTime.Parse(Client<IDEEExternalServices>("Entitlement/").FIM_Ping()).ToUniversalTime();
            Assert.InRange(answer, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
        }

        [Fact]
        public void PendingDownloadsOfAUserComeBackWhole()
        {
            var download = new DigitalDownload { PackageID = 500, Category = DownloadCategory.Client };
            download.Locales.Add(new DDLocalization { Culture = "de-DE", LocalizedTitle = "Paket" });
            download.InstallInstructions.Add(new DDInstallInstruction { InstructionType = InstructType.SilentInstallCommandArg, InstructionValue = "/q" });
            // Set after the host is open; GetPendingDownloads looks the key up at call time.
            standIn.PendingDownloads["user1"] = new List<DigitalDownload> { download };

            var back = Assert.Single(Client<IDFEExternal>("DigitalFulfillment/").GetPendingDownloads("user1"));

            Assert.Equal(DownloadCategory.Client, back.Category);
            Assert.Equal("Paket", back.Locales[0].LocalizedTitle);
            Assert.Equal(InstructType.SilentInstallCommandArg, back.InstallInstructions[0].InstructionType);
        }

        [Fact]
        public void SubmittedMetricsArrive()
        {
            Client<IDFEExternal>("DigitalFulfillment/").SubmitMetrics(new List<DFEMetric> { new DFEMetric(), new DFEMetric() });
            // Exactly 2, because each test starts with a new instance whose Metrics list is empty.
            Assert.Equal(2, standIn.Metrics.Count);
        }

        [Fact]
        public void RegionalConfigComesBackAndAnOmittedRegionAnswersNull()
        {
            standIn.RegionalConfigs["EU"] = "mirror=eu";
            var client = Client<IClientSupport>("Client/");

            Assert.Equal("mirror=eu", client.GetRegionalConfig("EU"));
            // GetRegionalConfig answers null both for a null region and for a key that is absent.
            Assert.Null(client.GetRegionalConfig(null));
        }

        [Fact]
        public void HasWorkFollowsQueuedClientBitsAndPendingEntitlements()
        {
            var client = Client<IClientSupport>("Client/");
            // None at first: the seeded entitlement is DownloadedWithoutError and nothing is
            // queued.
            Assert.Equal(WorkPendingEnum.None, client.GetHasWork("ASSET1"));

            client.QueueClientBits("ASSET1");
            Assert.Equal(WorkPendingEnum.Downloads, client.GetHasWork("ASSET1"));

            // Changed on the object directly rather than by a call, so GetHasWork now sees both
            // conditions.
            standIn.Entitlements[0].DownloadStatus = EnumDownloadStatus.PendingDownload;
            Assert.Equal(WorkPendingEnum.Both, client.GetHasWork("ASSET1"));
        }

        [Fact]
        public void PostedLogArrivesAsItsText()
        {
            using (var web = new WebClient())
            {
                // The charset agrees with the UTF-8 reader in SendLog, so the text arrives
                // unchanged.
                web.Headers[HttpRequestHeader.ContentType] = "text/plain; charset=utf-8";
                web.UploadString(new Uri(baseAddress, "Log/v1/Client/Log"), "client started");
            }
            Assert.Equal("client started", Assert.Single(standIn.Logs));
        }
    }
}
