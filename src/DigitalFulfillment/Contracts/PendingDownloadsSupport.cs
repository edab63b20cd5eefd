/*
 * Declares the status, category and instruction-type codes for digital downloads. EnumMember on
 * each value lets the data contract serializer write it by name.
 */
namespace Torritix.CDA.DigitalFulfillment.Contracts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Numbering starts at 1, so a field's default of 0 names no status.
    /// </summary>
    [DataContract(Namespace = "http://schemas.vendor.example/DFE")]
    public enum DigitalPackageStatus
    {
        [EnumMember]
        New = 1,
        [EnumMember]
        Active = 2,
        [EnumMember]
        Inactive = 3
    }


    [DataContract(Namespace = "http://schemas.vendor.example/DFE")]
    public enum DownloadCategory
    {

        [EnumMember]
        Software = 0,
        [EnumMember]
        Client = 1,
        [EnumMember]
        Wallpaper = 2
    }

    [DataContract(Namespace = "http://schemas.vendor.example/DFE")]
    public enum InstructType
    {

        [EnumMember]
        InstallCommandExe = 0,
        [EnumMember]
        SilentInstallCommandArg = 1,
        [EnumMember]
        InteractiveInstallCommandArg = 2,
        [EnumMember]
        DestinationFile = 3,
        /// <summary>
        /// This Wallpaper is an install instruction with value 4. It is separate from the Wallpaper
        /// download category, whose value is 2.
        /// </summary>
        [EnumMember]
        Wallpaper = 4,
        [EnumMember]
        RegistryKey = 5,
        [EnumMember]
        CustomScript = 6,
    };
}
