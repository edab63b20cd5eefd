/*
 * Defines the element types for two of DigitalDownload's lists. Each install instruction is a
 * typed string value tied to a culture, and each SKU has a number, a description and a selection
 * flag.
 */
namespace Torritix.CDA.DigitalFulfillment.Contracts
{
    using System.Runtime.Serialization;
    using Torritix.CDA.Entitlement.Contracts.Models;

    [DataContract(Namespace = "http://schemas.vendor.example/DFE")]
    public class DDInstallInstruction
    {
        /// <summary>
        /// Left unset, InstructionType defaults to InstallCommandExe, the 0 member.
        /// </summary>
        [DataMember]
        public InstructType InstructionType { get; set; }

        [DataMember]
        public string InstructionValue { get; set; }

        [DataMember]
        public string Culture { get; set; }

    } // End Class Definition


    [DataContract(Namespace = "http://schemas.vendor.example/DFE")]
    public class SKU
    {
        [DataMember]
        public string SKUNumber { get; set; }

        [DataMember]
        public string SKUDescription { get; set; }

        [DataMember]
        public bool IsSelected { get; set; }
    } // End Class Definition

} // End Namespace
