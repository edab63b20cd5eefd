/*
 * Lists the entitlement states for the data contract. No values are given, so members number in
 * order from Active at 0 to All at 7.
 */
using System.Runtime.Serialization;

namespace Torritix.CDA.Entitlement.Contracts.Enums
{
    [DataContract(Name = "http://www.torritix.com/EnumEntitlementStatus")]
    public enum EnumEntitlementStatus:int
    {
        [EnumMember]
        Active,
        [EnumMember]
        Cancelled,
        [EnumMember]
        Credited,
        [EnumMember]
        Upgraded,
        [EnumMember]
        StopShip,
        [EnumMember]
        WorkInProcess,
        [EnumMember]
        Expired,
        [EnumMember]
        All

    }
}
