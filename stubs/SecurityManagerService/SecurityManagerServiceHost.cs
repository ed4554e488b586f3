// Stand-in of the remote security manager service: hosts it on this machine.
using LorreTro.VirtualFirewall.vFWWCFClient.ServiceReference1;
using System;
using System.ServiceModel;

namespace LorreTro.VirtualFirewall.StandIn
{
    /// <summary>
    /// Hosts one stand-in service on net.tcp://localhost:8788/SecurityManagerService
    /// </summary>
    public class SecurityManagerServiceHost : IDisposable
    {
        /// <summary>
        /// Address the service listens on
        /// </summary>
        public const string Address = "net.tcp://localhost:8788/SecurityManagerService";

        /// <summary>
        /// The hosted service instance
        /// </summary>
        public SecurityManagerService Service { get; private set; }

        /// <summary>
        /// WCF host
        /// </summary>
        private readonly ServiceHost Host;

        /// <summary>
        /// Create the service and start listening
        /// </summary>
        public SecurityManagerServiceHost()
        {
            Service = new SecurityManagerService();
            Host = new ServiceHost(Service);
            Host.AddServiceEndpoint(typeof(ISecurityManagerService), new NetTcpBinding(SecurityMode.None), Address);
            Host.Open();
        }

        /// <summary>
        /// Stop listening
        /// </summary>
        public void Dispose()
        {
            Host.Close();
        }
    }
}
