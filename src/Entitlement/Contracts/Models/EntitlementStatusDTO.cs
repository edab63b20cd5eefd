/*
 * Reports an entitlement's status at a point in time. The ID is a string here, though
 * EntitlementDTO.ID is an int.
 */
using System;
using System.Runtime.Serialization;

using Torritix.CDA.Entitlement.Contracts.Enums;

namespace Torritix.CDA.Entitlement.Contracts.Models
{
    [DataContract]
    public class EntitlementStatusDTO
    {
        [DataMember]
        public string EntitlementID { get; set; }

        [DataMember]
        public EnumEntitlementStatus Status { get; set; }

        [DataMember]
        public DateTime TimeStamp { get; set; }
    }
}
