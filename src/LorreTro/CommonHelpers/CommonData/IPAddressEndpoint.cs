using System.Runtime.Serialization;

namespace LorreTro.CommonHelpers.CommonData
{
    /// <summary>
    /// IP address-subnet-action item
    /// </summary>
    [DataContract]
    public class IPAddressEndpoint
    {
        /// <summary>
        /// IP address
        /// </summary>
        [DataMember]
        public string Address { get; set; }

        /// <summary>
        /// Subnet mask
        /// </summary>
        [DataMember]
        public string SubnetMask { get; set; }

        /// <summary>
        /// Action for this address
        /// </summary>
        [DataMember]
        public RuleAction Action { get; set; }
    }
}
