using System;
using System.Runtime.Serialization;

namespace LorreTro.CommonHelpers.CommonData
{
    /// <summary>
    /// Filtering/monitoring log record
    /// </summary>
    [DataContract]
    public class VFWEvent
    {
        /// <summary>
        /// GMT time of the event
        /// </summary>
        [DataMember]
        public DateTime Time { get; set; }

        /// <summary>
        /// Virtual machine unique identifier
        /// </summary>
        [DataMember]
        public Guid VMId { get; set; }

        /// <summary>
        /// What happened
        /// </summary>
        [DataMember]
        public string Message { get; set; }
    }
}
