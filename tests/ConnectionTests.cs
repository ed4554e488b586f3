using LorreTro.CommonHelpers;
using LorreTro.VirtualFirewall.vFWWCFClient;
using System;
using Xunit;

namespace LorreTro.VirtualFirewall.Tests
{
    /// <summary>
    /// Connecting to a host
    /// </summary>
    [Collection("Service")]
    public class ConnectionTests
    {
        /// <summary>
        /// An empty host name reaches the service through this machine's name
        /// </summary>
        [Fact]
        public void EmptyHostNameConnectsToThisMachine()
        {
            using (var client = new WCFClient(new HostConnectionSettings { HostName = "" }))
            {
                client.InitConnectionForced();
                Assert.Equal("", client.HostName);
                Assert.False(client.GetVMState(Guid.NewGuid()).MonitoringEnabled);
            }
        }
    }
}
