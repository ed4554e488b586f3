using LorreTro.CommonHelpers.CommonData;
using LorreTro.VirtualFirewall.vFWWCFClient;
using System;
using System.Linq;
using Xunit;

namespace LorreTro.VirtualFirewall.Tests
{
    /// <summary>
    /// States, settings and antivirus of virtual machines
    /// </summary>
    [Collection("Service")]
    public class VMTests
    {
        /// <summary>
        /// Client of the stand-in
        /// </summary>
        private readonly WCFClient Client;

        /// <summary>
        /// Take the shared client
        /// </summary>
        /// <param name="fixture">Shared stand-in</param>
        public VMTests(ServiceFixture fixture)
        {
            Client = fixture.Client;
        }

        /// <summary>
        /// SetAVCheckState and SetMonitoringState show in GetVMState and GetVMStates
        /// </summary>
        [Fact]
        public void StatesAreSwitched()
        {
            Guid vmA = Guid.NewGuid(), vmB = Guid.NewGuid();
            Client.SetAVCheckState(vmA, true);
            Assert.True(Client.SetMonitoringState(vmB, true));

            var a = Client.GetVMState(vmA);
            Assert.True(a.AVCheckEnabled);
            Assert.False(a.MonitoringEnabled);
            var states = Client.GetVMStates();
            Assert.False(states[vmB].AVCheckEnabled);
            Assert.True(states[vmB].MonitoringEnabled);
        }

        /// <summary>
        /// SetVMSettings then GetVMSettings
        /// </summary>
        [Fact]
        public void SettingsAreKept()
        {
            var vmId = Guid.NewGuid();
            Assert.True(Client.SetVMSettings(vmId, new VMSettings { DefaultAction = RuleAction.Block }));
            Assert.Equal(RuleAction.Block, Client.GetVMSettings(vmId).DefaultAction);
        }

        /// <summary>
        /// PushAVCommand then GetAVLog for that target
        /// </summary>
        [Fact]
        public void AVCommandIsLogged()
        {
            var result = Client.PushAVCommand(Constant.HypervisorSign, true, "scan-full");
            Assert.Contains("scan-full", result);

            var log = Client.GetAVLog(Constant.HypervisorSign);
            Assert.Equal(Constant.HypervisorSign, log.TargetId);
            Assert.Equal(result, log.Records.Last());
            Assert.Empty(Client.GetAVLog(Guid.NewGuid()).Records);
        }
    }
}
