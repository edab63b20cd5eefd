/*
 * Ties an entitlement to a device by the device's ID and type string, as one element of
 * EntitlementDTO.Bindings.
 */
using System.Runtime.Serialization;

namespace Torritix.CDA.Entitlement.Contracts.Models
{
    [DataContract]
    public class BindingDTO
    {
        [DataMember]
        public string DeviceID { get; set; }

        [DataMember]
        public string DeviceType { get; set; }
    }
}
