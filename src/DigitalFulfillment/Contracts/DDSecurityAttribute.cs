/*
 * Holds one security setting of a download as a type string and its value. DigitalDownload keeps
 * these in SecurityAttributes.
 */
namespace Torritix.CDA.DigitalFulfillment.Contracts
{
    using System.Runtime.Serialization;


    [DataContract(Namespace = "http://schemas.vendor.example/DFE")]
    public class DDSecurityAttribute
    {

        [DataMember]
        public string SecurityType { get; set; }

        [DataMember]
        public string SecurityAttribute { get; set; }
    }

}
