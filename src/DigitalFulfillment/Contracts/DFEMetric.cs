/*
 * Element type of the metrics list a client submits. It declares no data members.
 */
using System.Runtime.Serialization;

namespace Torritix.CDA.DigitalFulfillment.Contracts
{
    [DataContract(Namespace = "http://schemas.vendor.example/DFE")]
    public class DFEMetric
    {

    }

}
