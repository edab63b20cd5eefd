/*
 * Pairs a culture name with the title translated for it. DigitalDownload keeps a list of these in
 * Locales.
 */
namespace Torritix.CDA.DigitalFulfillment.Contracts
{
    using System.Runtime.Serialization;


    [DataContract(Namespace = "http://schemas.vendor.example/DFE")]
    public class DDLocalization
    {

        [DataMember]
        public string Culture { get; set; }

        [DataMember]
        public string LocalizedTitle { get; set; }
    }

}
