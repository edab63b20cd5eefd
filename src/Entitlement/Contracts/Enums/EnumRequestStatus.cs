/*
 * Gives the result codes that the RequestDownload operation returns. Each code has an explicit
 * number from 0 to 6, with Success as 0.
 */
using System.Runtime.Serialization;

namespace Torritix.CDA.Entitlement.Contracts.Enums
{
    [DataContract(Name = "http://www.torritix.com/EnumRequestStatus")]
    public enum EnumRequestStatus
    {
        [EnumMember]
        Success = 0,

        [EnumMember]
        PackageNotFound = 1,

        [EnumMember]
        SystemError = 2,

        [EnumMember]
        AssetIDNotFound = 3,

        [EnumMember]
        AssetIDNotVerfied = 4,

        [EnumMember]
        MaxDownloadReached = 5,

        [EnumMember]
        AssetExpired = 6,

    }
}
