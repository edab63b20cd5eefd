/*
 * Checks how DataContractSerializer writes and reads the contract types, without any host. Write
 * serializes a value to a UTF-8 XML string and Read parses such a string back. Each test compares
 * either the XML text or the round-tripped object. One test reads hand-written, sparse XML to see
 * which defaults a receiver is left with.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Torritix.CDA.DigitalFulfillment.Contracts;
using Torritix.CDA.Entitlement.Contracts.Enums;
using Torritix.CDA.Entitlement.Contracts.Models;
using Xunit;

namespace Torritix.CDA.Tests
{
    public class WireFormatTests
    {
        /// <summary>
        /// WriteObject to a stream emits UTF-8 by default, so decoding the buffer as UTF-8 gives
        /// the XML text.
        /// </summary>
        static string Write<T>(T value)
        {
            var stream = new MemoryStream();
            new DataContractSerializer(typeof(T)).WriteObject(stream, value);
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        /// <summary>
        /// The root element name and namespace in xml must match the data contract of T, or
        /// ReadObject throws.
        /// </summary>
        static T Read<T>(string xml) =>
            (T)new DataContractSerializer(typeof(T)).ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(xml)));

        [Fact]
        public void DigitalDownloadComesBackWholeWithEnumsByName()
        {
            // 9000000001 is above int.MaxValue (2147483647), so the round trip shows that
            // PackageID holds more than an int.
            var download = new DigitalDownload { PackageID = 9000000001, Category = DownloadCategory.Wallpaper, Size = 42 };
            download.Locales.Add(new DDLocalization { Culture = "fr-FR", LocalizedTitle = "Fond" });
            download.InstallInstructions.Add(new DDInstallInstruction { InstructionType = InstructType.CustomScript, InstructionValue = "run.cmd", Culture = "fr-FR" });
            download.SecurityAttributes.Add(new DDSecurityAttribute { SecurityType = "SHA1", SecurityAttribute = "ab12" });
            download.PackageSKUs.Add(new SKU { SKUNumber = "S-1", IsSelected = true });
            download.DownloadLocations.Add("http://localhost/p.zip");

            var xml = Write(download);
            var back = Read<DigitalDownload>(xml);

            // Finding the member names as element text shows that enums are written by name, not
            // by number.
            Assert.Contains(">Wallpaper<", xml);
            Assert.Contains(">CustomScript<", xml);
            Assert.Equal(9000000001, back.PackageID);
            Assert.Equal(DownloadCategory.Wallpaper, back.Category);
            Assert.Equal("Fond", back.Locales[0].LocalizedTitle);
            Assert.Equal(InstructType.CustomScript, back.InstallInstructions[0].InstructionType);
            Assert.Equal("ab12", back.SecurityAttributes[0].SecurityAttribute);
            Assert.True(back.PackageSKUs[0].IsSelected);
            Assert.Equal("http://localhost/p.zip", back.DownloadLocations[0]);
        }

        [Fact]
        public void ReceivedDigitalDownloadLeavesOmittedListsNullAndCategorySoftware()
        {
            // Only PackageID is given, in the namespace the contract must use for the read to
            // succeed.
            var back = Read<DigitalDownload>(
                "<DigitalDownload xmlns=\"http://schemas.vendor.example/DFE\"><PackageID>7</PackageID></DigitalDownload>");

            Assert.Equal(7, back.PackageID);
            Assert.Equal(DownloadCategory.Software, back.Category);
            // DataContractSerializer builds the object without running its constructor or field
            // initializers, so lists the message omits stay null even though new DigitalDownload()
            // has them.
            Assert.Null(back.Locales);
            Assert.Null(back.DownloadLocations);
        }

        [Fact]
        public void TypesNoOperationCarriesRoundTrip()
        {
            var time = new DateTime(2026, 12, 13, 10, 30, 0, DateTimeKind.Utc);
            var status = Read<EntitlementStatusDTO>(Write(new EntitlementStatusDTO { EntitlementID = "E1", Status = EnumEntitlementStatus.StopShip, TimeStamp = time }));
            var device = Read<EntitlementDeviceStatusDTO>(Write(new EntitlementDeviceStatusDTO { EntitlementDeviceID = "D1", Status = EnumDownloadStatus.InstalledWithError, TimeStamp = time }));
            // CertificateDTO's Timestamp is a string, unlike the DateTime TimeStamp of the two
            // DTOs above, so any text such as "today" passes through.
            var certificateXml = Write(new CertificateDTO { Entitlement_Id = 3, ProductKey = "K-1", Timestamp = "today" });
            var certificate = Read<CertificateDTO>(certificateXml);

            Assert.Equal(EnumEntitlementStatus.StopShip, status.Status);
            Assert.Equal(time, status.TimeStamp);
            Assert.Equal(DateTimeKind.Utc, status.TimeStamp.Kind);
            Assert.Equal(EnumDownloadStatus.InstalledWithError, device.Status);
            Assert.Equal(time, device.TimeStamp);
            // The element names are checked literally, including the underscore in Entitlement_Id.
            Assert.Contains("<ProductKey>K-1</ProductKey>", certificateXml);
            Assert.Contains("<Entitlement_Id>3</Entitlement_Id>", certificateXml);
            Assert.Equal("K-1", certificate.ProductKey);
            Assert.Equal("today", certificate.Timestamp);
        }
    }
}
