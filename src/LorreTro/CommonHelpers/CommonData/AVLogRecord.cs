using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LorreTro.CommonHelpers.CommonData
{
    /// <summary>
    /// Antivirus log of one target: a virtual machine or the host
    /// </summary>
    [DataContract]
    public class AVLogRecord
    {
        /// <summary>
        /// Target Id: Virtual machine Id or <b>Constant.HypervisorSign</b> for host
        /// </summary>
        [DataMember]
        public Guid TargetId { get; set; }

        /// <summary>
        /// Log records of the target
        /// </summary>
        [DataMember]
        public List<string> Records { get; set; }
    }
}
