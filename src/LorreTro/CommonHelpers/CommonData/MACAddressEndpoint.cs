using System.Runtime.Serialization;

namespace LorreTro.CommonHelpers.CommonData
{
    /// <summary>
    /// MAC address-action item
    /// </summary>
    [DataContract]
    public class MACAddressEndpoint
    {
        /// <summary>
        /// MAC address
        /// </summary>
        [DataMember]
        public string Address { get; set; }

        /// <summary>
        /// Action for this address
        /// </summary>
        [DataMember]
        public RuleAction Action { get; set; }
    }
}
