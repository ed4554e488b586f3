using System.Runtime.Serialization;

namespace LorreTro.CommonHelpers.CommonData
{
    /// <summary>
    /// Settings of a virtual machine
    /// </summary>
    [DataContract]
    public class VMSettings
    {
        /// <summary>
        /// Action for the traffic that no rule matches
        /// </summary>
        [DataMember]
        public RuleAction DefaultAction { get; set; }
    }
}
