/*
 * Defines the download and install states exchanged through the data contract. Each member has an
 * explicit integer from 0 to 6, so each name keeps a fixed number.
 */
using System.Runtime.Serialization;

namespace Torritix.CDA.Entitlement.Contracts.Enums
{
    [DataContract(Name = "http://www.torritix.com/EnumDownloadStatus")]
    public enum EnumDownloadStatus
    {
        [EnumMember]
        PendingDownload = 0,

        [EnumMember]
        DownloadinProgress = 1,

        [EnumMember]
        DownloadedWithoutError = 2,

        [EnumMember]
        DownloadedWithError = 3,

        [EnumMember]
        InstallinginProgress = 4,

        [EnumMember]
        InstalledWithError = 5,

        [EnumMember]
        InstalledWithoutError = 6,
    }
}
