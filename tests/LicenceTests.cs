using LorreTro.CommonHelpers;
using LorreTro.CommonHelpers.CommonData;
using LorreTro.CommonHelpers.CommonNames;
using LorreTro.VirtualFirewall.StandIn;
using LorreTro.VirtualFirewall.vFWWCFClient;
using System;
using Xunit;

namespace LorreTro.VirtualFirewall.Tests
{
    /// <summary>
    /// Licensed calls that the unlicensed service refuses
    /// </summary>
    [Collection("Service")]
    public class LicenceTests
    {
        /// <summary>
        /// Shared stand-in
        /// </summary>
        private readonly ServiceFixture Fixture;

        /// <summary>
        /// Take the shared stand-in
        /// </summary>
        /// <param name="fixture">Shared stand-in</param>
        public LicenceTests(ServiceFixture fixture)
        {
            Fixture = fixture;
        }

        /// <summary>
        /// Every licensed call throws LicenseNeedException, and a read still answers
        /// </summary>
        [Fact]
        public void UnlicensedCallsThrowLicenseNeed()
        {
            SecurityManagerService service = Fixture.Host.Service;
            WCFClient client = Fixture.Client;
            // Fresh ids belong to no VM or rule, so the empty rule list and false AV state read
            // back below hold whatever earlier tests added.
            Guid vmId = Guid.NewGuid(), ruleId = Guid.NewGuid();
            // Every test class in the collection sees this change until the finally block puts it
            // back.
            service.Licensed = false;
            try
            {
                Assert.Throws<LicenseNeedException>(() => client.SetAVCheckState(vmId, true));
                Assert.Throws<LicenseNeedException>(() => client.SetMonitoringState(vmId, true));
                Assert.Throws<LicenseNeedException>(() => client.AddIPRule(vmId, ruleId, "r", null, RuleAction.Allow, TrafficDirection.Both, ProtocolName.Any, null, null, null, null, null, true));
                Assert.Throws<LicenseNeedException>(() => client.AddARPRule(vmId, ruleId, "r", null, RuleAction.Allow, TrafficDirection.Both, null, null, null, true));
                Assert.Throws<LicenseNeedException>(() => client.AddBroadcastRule(vmId, ruleId, "r", null, RuleAction.Allow, TrafficDirection.Both, null, null, null, true));
                Assert.Throws<LicenseNeedException>(() => client.ChangeRule(ruleId, "r", null, null, null, null, null, null, null, null, null, 0, true));
                Assert.Throws<LicenseNeedException>(() => client.SetVMSettings(vmId, new VMSettings()));
                Assert.Throws<LicenseNeedException>(() => client.PushAVCommand(vmId, false, "scan"));
                Assert.Throws<LicenseNeedException>(() => client.SetSchedule(new Schedule { Id = Guid.NewGuid(), VMId = vmId, AVCommand = "scan" }));

                // Reads are not licensed calls: they still return normally while the service is
                // unlicensed.
                Assert.Empty(client.GetVMRules(vmId));
                Assert.False(client.GetVMState(vmId).AVCheckEnabled);
            }
            finally
            {
                // ServiceFixture licenses the service once at start-up, so without this reset
                // later tests in the collection would fail with licence refusals.
                service.Licensed = true;
            }
        }

        /// <summary>
        /// A failure that is no licence refusal is rethrown as it is
        /// </summary>
        [Fact]
        public void OtherFailureIsNotLicenceNeed()
        {
            // Names under ".invalid" never resolve, so the call fails for a reason other than
            // licensing.
            using (var client = new WCFClient(new HostConnectionSettings { HostName = "nohost.invalid" }))
            {
                // Record.Exception hands back the thrown exception, or null if none was thrown, so
                // the type can then be checked.
                var e = Record.Exception(() => client.SetAVCheckState(Guid.NewGuid(), true));
                Assert.NotNull(e);
                Assert.IsNotType<LicenseNeedException>(e);
            }
        }
    }
}
