namespace LorreTro.CommonHelpers.CommonData
{
    /// <summary>
    /// Direction of the traffic that a rule matches
    /// </summary>
    public enum TrafficDirection
    {
        /// <summary>
        /// Traffic coming to the virtual machine
        /// </summary>
        Incoming,

        /// <summary>
        /// Traffic going from the virtual machine
        /// </summary>
        Outgoing,

        /// <summary>
        /// Traffic in both directions
        /// </summary>
        Both
    }
}
