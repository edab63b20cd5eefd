/*
 * Describes one downloadable package in the pending-downloads list. It carries identity, category,
 * descriptions, hash, icons and size, plus lists of download locations, localized titles, install
 * steps, security settings and SKUs. The constructor creates every list empty, so code that builds
 * a download can add to the lists without null checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Torritix.CDA.Entitlement.Contracts.Models;

namespace Torritix.CDA.DigitalFulfillment.Contracts
{
    /// <summary>
    /// This class is used to expose attributes of the Object
    /// </summary>
    [DataContract(Namespace = "http://schemas.vendor.example/DFE")]
    public class DigitalDownload
    {
        /// <summary>
        /// DataContractSerializer does not run constructors when it deserializes. A list whose
        /// member is absent from the incoming data therefore stays null despite this
        /// initialization.
        /// </summary>
        public DigitalDownload()
        {
            this.DownloadLocations = new List<string>();
            this.InstallInstructions = new List<DDInstallInstruction>();
            this.Locales = new List<DDLocalization>();
            this.SecurityAttributes = new List<DDSecurityAttribute>();
            this.PackageSKUs = new List<SKU>();

        }// End Constructor

        [DataMember]
        public long PackageID { get; set; }

        [DataMember]
        public long DigitalDownloadID { get; set; }

        /// <summary>
        /// An unset Category serializes as Software, the enum's 0 value.
        /// </summary>
        [DataMember]
        public DownloadCategory Category { get; set; }

        [DataMember]
        public string TorritixDescription { get; set; }

        [DataMember]
        public string InternalDescription { get; set; }

        [DataMember]
        public string Hash { get; set; }

        [DataMember]
        public string IconURL { get; set; }

        [DataMember]
        public string LargeIconURL { get; set; }

        [DataMember]
        public long Size { get; set; }

        [DataMember]
        public List<string> DownloadLocations { get; set; }

        [DataMember]
        public List<DDLocalization> Locales { get; set; }

        [DataMember]
        public List<DDInstallInstruction> InstallInstructions { get; set; }

        [DataMember]
        public List<DDSecurityAttribute> SecurityAttributes { get; set; }

        [DataMember]
        public List<SKU> PackageSKUs { get; set; }

    }// End Class Definition

} // End Namespace
