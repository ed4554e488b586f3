using System.Runtime.Serialization;

namespace LorreTro.CommonHelpers.CommonData
{
    /// <summary>
    /// State of a virtual machine
    /// </summary>
    [DataContract]
    public class VMState
    {
        /// <summary>
        /// true - antivirus protection enabled, false - disabled
        /// </summary>
        [DataMember]
        public bool AVCheckEnabled { get; set; }

        /// <summary>
        /// true - virtual machine monitoring enabled, false - disabled
        /// </summary>
        [DataMember]
        public bool MonitoringEnabled { get; set; }
    }
}
