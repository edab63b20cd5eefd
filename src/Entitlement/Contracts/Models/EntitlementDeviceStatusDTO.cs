/*
 * Reports the download status of one entitlement on one device, with the time it was recorded. The
 * entitlement-device ID is a string.
 */
using System;
using System.Runtime.Serialization;

using Torritix.CDA.Entitlement.Contracts.Enums;

namespace Torritix.CDA.Entitlement.Contracts.Models
{
    [DataContract]
    public class EntitlementDeviceStatusDTO
    {
        [DataMember]
        public string EntitlementDeviceID { get; set; }

        [DataMember]
        public EnumDownloadStatus Status { get; set; }

        [DataMember]
        public DateTime TimeStamp { get; set; }
    }
}
