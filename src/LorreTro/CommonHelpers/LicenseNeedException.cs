using System;

namespace LorreTro.CommonHelpers
{
    /// <summary>
    /// The service refused the operation for want of a product licence
    /// </summary>
    [Serializable]
    public class LicenseNeedException : Exception
    {
        /// <summary>
        /// Create exception with the plain message
        /// </summary>
        public LicenseNeedException()
            : base("A product licence is needed for this operation.")
        {
        }
    }
}
