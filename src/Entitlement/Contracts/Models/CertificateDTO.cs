/*
 * Carries certificate data for one entitlement, from product name and key to the service tag and
 * its hash. It has no DataContract attribute, so the data contract serializer would include every
 * public read-write property by name.
 */
namespace Torritix.CDA.Entitlement.Contracts.Models
{
    public class CertificateDTO
    {
        public int Entitlement_Id { get; set; }

        public string PartNumber { get; set; }

        public string GraphicUri { get; set; }
        
        public string ProductName { get; set; }

        public string ProductKey { get; set; }

        public string ProductKeyID { get; set; }

        public string ServiceTagHash { get; set; }

        public string Timestamp { get; set; }

        public string CertificateIdentifier { get; set; }

        public string ServiceTag { get; set; }
    }
}
