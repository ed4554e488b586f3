namespace LorreTro.CommonHelpers.CommonNames
{
    /// <summary>
    /// Traffic protocol that a rule names
    /// </summary>
    public enum ProtocolName
    {
        /// <summary>
        /// Any protocol
        /// </summary>
        Any,

        /// <summary>
        /// TCP
        /// </summary>
        TCP,

        /// <summary>
        /// UDP
        /// </summary>
        UDP,

        /// <summary>
        /// ICMP
        /// </summary>
        ICMP
    }
}
