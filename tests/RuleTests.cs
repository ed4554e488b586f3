using LorreTro.CommonHelpers.CommonData;
using LorreTro.CommonHelpers.CommonNames;
using LorreTro.VirtualFirewall.vFWWCFClient;
using System;
using System.Linq;
using Xunit;

namespace LorreTro.VirtualFirewall.Tests
{
    /// <summary>
    /// Adding, reading, changing and removing rules
    /// </summary>
    [Collection("Service")]
    public class RuleTests
    {
        /// <summary>
        /// Client of the stand-in
        /// </summary>
        private readonly WCFClient Client;

        /// <summary>
        /// Take the shared client
        /// </summary>
        /// <param name="fixture">Shared stand-in</param>
        public RuleTests(ServiceFixture fixture)
        {
            Client = fixture.Client;
        }

        /// <summary>
        /// Add an IP rule with ports and addresses for a new VM
        /// </summary>
        /// <param name="vmId">Virtual machine unique identifier</param>
        /// <param name="ruleId">Rule unique identifier</param>
        /// <returns>Result of AddIPRule</returns>
        private bool AddWebRule(Guid vmId, Guid ruleId)
        {
            return Client.AddIPRule(vmId, ruleId, "Web", "Allow HTTP", RuleAction.Allow, TrafficDirection.Incoming, ProtocolName.TCP,
                new[] { new IPAddressEndpoint { Address = "10.0.0.0", SubnetMask = "255.0.0.0", Action = RuleAction.Allow } },
                new[] { Guid.NewGuid() },
                new[] { new MACAddressEndpoint { Address = "00-15-5D-00-00-01", Action = RuleAction.Block } },
                new[] { new Port { First = 80, Last = 81 } },
                new[] { new Port { First = 1024, Last = 65535 } },
                true);
        }

        /// <summary>
        /// AddIPRule, then GetVMRules and GetVMRule give its fields back
        /// </summary>
        [Fact]
        public void AddIPRuleIsReadBack()
        {
            Guid vmId = Guid.NewGuid(), ruleId = Guid.NewGuid();
            Assert.True(AddWebRule(vmId, ruleId));
            Assert.False(AddWebRule(vmId, ruleId));

            var rule = Assert.Single(Client.GetVMRules(vmId));
            Assert.Equal(ruleId, rule.Id);
            Assert.Equal("Web", Client.GetVMRule(ruleId).Name);
            Assert.Equal(ProtocolName.TCP, rule.Protocol);
            Assert.Equal(TrafficDirection.Incoming, rule.Direction);
            Assert.Equal("255.0.0.0", rule.IPAddresses.Single().SubnetMask);
            Assert.Equal(RuleAction.Block, rule.MACAddresses.Single().Action);
            Assert.Equal(81, rule.LocalPorts.Single().Last);
            Assert.Equal(1024, rule.RemotePorts.Single().First);
        }

        /// <summary>
        /// AddARPRule with its lists passed as null
        /// </summary>
        [Fact]
        public void AddARPRuleWithNullLists()
        {
            Guid vmId = Guid.NewGuid(), ruleId = Guid.NewGuid();
            Assert.True(Client.AddARPRule(vmId, ruleId, "ARP", null, RuleAction.Block, TrafficDirection.Both, null, null, null, false));

            var rule = Client.GetVMRule(ruleId);
            Assert.Equal(vmId, rule.VMId);
            Assert.Equal(RuleAction.Block, rule.Action);
            Assert.Null(rule.IPAddresses);
            Assert.Null(rule.MACAddresses);
        }

        /// <summary>
        /// AddBroadcastRule
        /// </summary>
        [Fact]
        public void AddBroadcastRuleIsReadBack()
        {
            Guid vmId = Guid.NewGuid(), ruleId = Guid.NewGuid(), remoteVMId = Guid.NewGuid();
            Assert.True(Client.AddBroadcastRule(vmId, ruleId, "Broadcast", "No broadcast", RuleAction.Block, TrafficDirection.Outgoing,
                null, new[] { remoteVMId }, null, false));

            var rule = Assert.Single(Client.GetVMRules(vmId));
            Assert.Equal("No broadcast", rule.Description);
            Assert.Equal(TrafficDirection.Outgoing, rule.Direction);
            Assert.Equal(remoteVMId, rule.RemoteVMIds.Single());
        }

        /// <summary>
        /// ChangeRule: the new name and priority show; a null action keeps the old one
        /// </summary>
        [Fact]
        public void ChangeRuleKeepsNullFields()
        {
            Guid vmId = Guid.NewGuid(), ruleId = Guid.NewGuid();
            AddWebRule(vmId, ruleId);
            Assert.True(Client.ChangeRule(ruleId, "Web2", "Changed", null, TrafficDirection.Both, null, null, null, null, null, null, 7, false));
            Assert.False(Client.ChangeRule(Guid.NewGuid(), "None", null, null, null, null, null, null, null, null, null, 0, false));

            var rule = Client.GetVMRule(ruleId);
            Assert.Equal("Web2", rule.Name);
            Assert.Equal(7, rule.Priority);
            Assert.Equal(RuleAction.Allow, rule.Action);
            Assert.Equal(TrafficDirection.Both, rule.Direction);
            Assert.Equal(80, rule.LocalPorts.Single().First);
        }

        /// <summary>
        /// RemoveRule: the rule is gone; an unknown id gives false
        /// </summary>
        [Fact]
        public void RemoveRuleRemoves()
        {
            Guid vmId = Guid.NewGuid(), ruleId = Guid.NewGuid();
            AddWebRule(vmId, ruleId);
            Assert.True(Client.RemoveRule(ruleId, false));
            Assert.Empty(Client.GetVMRules(vmId));
            Assert.Null(Client.GetVMRule(ruleId));
            Assert.False(Client.RemoveRule(ruleId, false));
        }

        /// <summary>
        /// The filtering log holds the applied rule calls, whole and filtered by date and count
        /// </summary>
        [Fact]
        public void LogRecordsOfAppliedRuleCalls()
        {
            Guid vmId = Guid.NewGuid(), ruleId = Guid.NewGuid();
            AddWebRule(vmId, ruleId);
            Client.ChangeRule(ruleId, "Web2", null, null, null, null, null, null, null, null, null, 1, true);
            Client.ChangeRule(ruleId, "Web3", null, null, null, null, null, null, null, null, null, 2, false);
            Client.RemoveRule(ruleId, true);

            var events = Client.GetLogRecords(vmId);
            Assert.Equal(3, events.Count);
            Assert.All(events, e => Assert.Equal(vmId, e.VMId));
            Assert.Contains("Web2", events[1].Message);

            var filtered = Client.GetLogRecords(vmId, events[1].Time, 1);
            Assert.Equal(events[1].Message, Assert.Single(filtered).Message);
        }
    }
}
