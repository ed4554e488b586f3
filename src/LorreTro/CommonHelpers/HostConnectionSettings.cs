namespace LorreTro.CommonHelpers
{
    /// <summary>
    /// Settings of the connection to the host that runs the security manager service
    /// </summary>
    public class HostConnectionSettings
    {
        /// <summary>
        /// Host name; empty - this machine
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// User name; empty - no user credentials are sent
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Password of the user
        /// </summary>
        public string Password { get; set; }
    }
}
