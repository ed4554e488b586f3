using LorreTro.CommonHelpers.CommonNames;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LorreTro.CommonHelpers.CommonData
{
    /// <summary>
    /// Traffic filtering rule of a virtual machine
    /// </summary>
    [DataContract]
    public class Rule
    {
        /// <summary>
        /// Rule unique identifier
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Virtual machine unique identifier
        /// </summary>
        [DataMember]
        public Guid VMId { get; set; }

        /// <summary>
        /// Rule name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Rule description
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Rule action
        /// </summary>
        [DataMember]
        public RuleAction Action { get; set; }

        /// <summary>
        /// Traffic direction (income - outcome rule)
        /// </summary>
        [DataMember]
        public TrafficDirection Direction { get; set; }

        /// <summary>
        /// Traffic protocol
        /// </summary>
        [DataMember]
        public ProtocolName Protocol { get; set; }

        /// <summary>
        /// List of IP address-subnet-action items
        /// </summary>
        [DataMember]
        public List<IPAddressEndpoint> IPAddresses { get; set; }

        /// <summary>
        /// List of VMs for matching with remote MAC address of traffic
        /// </summary>
        [DataMember]
        public List<Guid> RemoteVMIds { get; set; }

        /// <summary>
        /// List of MAC address-action items
        /// </summary>
        [DataMember]
        public List<MACAddressEndpoint> MACAddresses { get; set; }

        /// <summary>
        /// List of local port regions
        /// </summary>
        [DataMember]
        public List<Port> LocalPorts { get; set; }

        /// <summary>
        /// List of remote port regions
        /// </summary>
        [DataMember]
        public List<Port> RemotePorts { get; set; }

        /// <summary>
        /// Rule priority
        /// </summary>
        [DataMember]
        public int Priority { get; set; }
    }
}
