using LorreTro.CommonHelpers;
using LorreTro.VirtualFirewall.StandIn;
using LorreTro.VirtualFirewall.vFWWCFClient;
using System;

namespace LorreTro.VirtualFirewall.Tests
{
    /// <summary>
    /// The stand-in service hosted in-process, licensed by the tests, and a client of it
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        /// <summary>
        /// Hosted stand-in service
        /// </summary>
        public SecurityManagerServiceHost Host { get; private set; }

        /// <summary>
        /// Client connected to the stand-in
        /// </summary>
        public WCFClient Client { get; private set; }

        /// <summary>
        /// Start the stand-in, license it and connect
        /// </summary>
        public ServiceFixture()
        {
            Host = new SecurityManagerServiceHost();
            Host.Service.Licensed = true;
            Client = new WCFClient(new HostConnectionSettings { HostName = "localhost" });
        }

        /// <summary>
        /// Close the client and stop the stand-in
        /// </summary>
        public void Dispose()
        {
            Client.Dispose();
            Host.Dispose();
        }
    }
}
