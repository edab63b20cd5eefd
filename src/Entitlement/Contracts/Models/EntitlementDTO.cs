/*
 * Carries one entitlement between service and client: its identity, type, name, owner, key, status
 * and download state, with attribute and binding lists and proof-of-license data. Its DataContract
 * gives no namespace, so the serializer's default one, derived from the CLR namespace, applies,
 * unlike the DFE types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Torritix.CDA.Entitlement.Contracts.Enums;

namespace Torritix.CDA.Entitlement.Contracts.Models
{
    [DataContract]
    public class EntitlementDTO
    {
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// Nullable, so an entitlement may have no package. DigitalDownload uses a long for its
        /// PackageID.
        /// </summary>
        [DataMember]
        public int? PackageID { get; set; }

        [DataMember]
        public int TypeID { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public EnumEntitlementStatus Status { get; set; }

        [DataMember]
        public EnumDownloadStatus DownloadStatus { get; set; }

        [DataMember]
        public int AvailableDownloadCount { get; set; }

        [DataMember]
        public string OwnerType { get; set; }

        [DataMember]
        public string Owner { get; set; }
        
        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// No constructor creates Attributes or Bindings, so both stay null until set.
        /// </summary>
        [DataMember]
        public List<AttributeDTO> Attributes { get; set; }

        [DataMember]
        public List<BindingDTO> Bindings { get; set; }

        [DataMember]
        public bool IsPOLRequired { get; set; }

        [DataMember]
        public string ProofOfLicense { get; set; }
    }
}
