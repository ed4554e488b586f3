namespace LorreTro.CommonHelpers.CommonData
{
    /// <summary>
    /// What a rule does with the traffic that it matches
    /// </summary>
    public enum RuleAction
    {
        /// <summary>
        /// Let the traffic pass
        /// </summary>
        Allow,

        /// <summary>
        /// Stop the traffic
        /// </summary>
        Block
    }
}
