using System;

namespace LorreTro.CommonHelpers.CommonData
{
    /// <summary>
    /// Fixed identifiers shared by the client and the service
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// Virtual machine identifier that means every machine
        /// </summary>
        public static readonly Guid AllMachinesId = new Guid("ec98a718-9038-4083-8aa3-4523fa3101f7");

        /// <summary>
        /// Target identifier of the host
        /// </summary>
        public static readonly Guid HypervisorSign = new Guid("352947d3-e0f7-4e38-b3a9-85d571691655");
    }
}
