/*
 * One named string value attached to an entitlement, with a flag that marks it required.
 * EntitlementDTO holds a list of these.
 */
using System.Runtime.Serialization;

namespace Torritix.CDA.Entitlement.Contracts.Models
{
    [DataContract]
    public class AttributeDTO
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public bool Required { get; set; }
    }
}
