// Stand-in of the remote security manager service: the real one drives the firewalls and
// antivirus of other machines and cannot be had here. It keeps everything in memory.
using LorreTro.CommonHelpers;
using LorreTro.CommonHelpers.CommonData;
using LorreTro.CommonHelpers.CommonNames;
using LorreTro.VirtualFirewall.vFWWCFClient.ServiceReference1;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace LorreTro.VirtualFirewall.StandIn
{
    /// <summary>
    /// In-memory stand-in of the security manager service
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class SecurityManagerService : ISecurityManagerService
    {
        /// <summary>
        /// true - licensed calls are served; false (at start) - they throw <b>LicenseNeedException</b>
        /// </summary>
        public bool Licensed { get; set; }

        /// <summary>
        /// Rules of all virtual machines
        /// </summary>
        private readonly List<Rule> Rules = new List<Rule>();

        /// <summary>
        /// Filtering log of each virtual machine
        /// </summary>
        private readonly Dictionary<Guid, List<VFWEvent>> FilteringLogs = new Dictionary<Guid, List<VFWEvent>>();

        /// <summary>
        /// State of each virtual machine that a call has named
        /// </summary>
        private readonly Dictionary<Guid, VMState> States = new Dictionary<Guid, VMState>();

        /// <summary>
        /// Settings of each virtual machine
        /// </summary>
        private readonly Dictionary<Guid, VMSettings> Settings = new Dictionary<Guid, VMSettings>();

        /// <summary>
        /// General configuration parameters
        /// </summary>
        private readonly Dictionary<string, string> ConfigParameters = new Dictionary<string, string>();

        /// <summary>
        /// Antivirus log of each target
        /// </summary>
        private readonly Dictionary<Guid, List<string>> AVLogs = new Dictionary<Guid, List<string>>();

        /// <summary>
        /// Schedules by their identifier
        /// </summary>
        private readonly Dictionary<Guid, Schedule> Schedules = new Dictionary<Guid, Schedule>();

        /// <summary>
        /// Refuse a licensed call when not licensed
        /// </summary>
        private void CheckLicense()
        {
            if (!Licensed)
                throw new LicenseNeedException();
        }

        /// <summary>
        /// State of a virtual machine, created when first named
        /// </summary>
        /// <param name="vmId">Virtual machine unique identifier</param>
        /// <returns>State object</returns>
        private VMState StateOf(Guid vmId)
        {
            VMState state;
            if (!States.TryGetValue(vmId, out state))
                States[vmId] = state = new VMState();
            return state;
        }

        /// <summary>
        /// Write what was done to a rule into its machine's filtering log when applied
        /// </summary>
        /// <param name="rule">Rule object</param>
        /// <param name="what">What was done</param>
        /// <param name="applyNow">true - applied now, false - not logged</param>
        private void LogRule(Rule rule, string what, bool applyNow)
        {
            if (!applyNow)
                return;
            List<VFWEvent> log;
            if (!FilteringLogs.TryGetValue(rule.VMId, out log))
                FilteringLogs[rule.VMId] = log = new List<VFWEvent>();
            log.Add(new VFWEvent
            {
                Time = DateTime.UtcNow,
                VMId = rule.VMId,
                Message = String.Format("Rule '{0}' ({1}) {2}", rule.Name, rule.Id, what)
            });
        }

        /// <summary>
        /// Rules of a virtual machine
        /// </summary>
        public List<Rule> GetVMRules(Guid vmId)
        {
            return Rules.Where(r => r.VMId == vmId).ToList();
        }

        /// <summary>
        /// Rule by its identifier, null when unknown
        /// </summary>
        public Rule GetVMRule(Guid ruleId)
        {
            return Rules.FirstOrDefault(r => r.Id == ruleId);
        }

        /// <summary>
        /// Add an ARP rule: an IP rule for any protocol, with no ports
        /// </summary>
        public bool AddARPRule(Guid vmId, Guid ruleId, string ruleName, string ruleDescription, RuleAction action, TrafficDirection direction, List<IPAddressEndpoint> ipAddresses, List<Guid> remoteVMIds, List<MACAddressEndpoint> macAddresses, bool applyNow)
        {
            return AddIPRule(vmId, ruleId, ruleName, ruleDescription, action, direction, ProtocolName.Any, ipAddresses, remoteVMIds, macAddresses, null, null, applyNow);
        }

        /// <summary>
        /// Add an IP rule; false where the rule id is taken
        /// </summary>
        public bool AddIPRule(Guid vmId, Guid ruleId, string ruleName, string ruleDescription, RuleAction action, TrafficDirection direction, ProtocolName protocol, List<IPAddressEndpoint> ipAddresses, List<Guid> remoteVMIds, List<MACAddressEndpoint> macAddresses, List<Port> localPorts, List<Port> remotePorts, bool applyNow)
        {
            CheckLicense();
            if (GetVMRule(ruleId) != null)
                return false;
            var rule = new Rule { Id = ruleId, VMId = vmId, Name = ruleName, Description = ruleDescription, Action = action, Direction = direction, Protocol = protocol, IPAddresses = ipAddresses, RemoteVMIds = remoteVMIds, MACAddresses = macAddresses, LocalPorts = localPorts, RemotePorts = remotePorts };
            Rules.Add(rule);
            StateOf(vmId);
            LogRule(rule, "added", applyNow);
            return true;
        }

        /// <summary>
        /// Add a broadcast rule: an IP rule for any protocol, with no ports
        /// </summary>
        public bool AddBroadcastRule(Guid vmId, Guid ruleId, string ruleName, string ruleDescription, RuleAction action, TrafficDirection direction, List<IPAddressEndpoint> ipAddresses, List<Guid> remoteVMIds, List<MACAddressEndpoint> macAddresses, bool applyNow)
        {
            return AddIPRule(vmId, ruleId, ruleName, ruleDescription, action, direction, ProtocolName.Any, ipAddresses, remoteVMIds, macAddresses, null, null, applyNow);
        }

        /// <summary>
        /// Filtering log of a virtual machine
        /// </summary>
        public List<VFWEvent> GetFilteringLog(Guid vmId)
        {
            List<VFWEvent> log;
            return FilteringLogs.TryGetValue(vmId, out log) ? log.ToList() : new List<VFWEvent>();
        }

        /// <summary>
        /// Filtering log records at or after startDate, at most maxCount
        /// </summary>
        public List<VFWEvent> GetFilteringLogWithFilter(Guid vmId, DateTime startDate, int maxCount)
        {
            return GetFilteringLog(vmId).Where(e => e.Time >= startDate).Take(maxCount).ToList();
        }

        /// <summary>
        /// Change a rule; a null action, direction, protocol or list keeps that field
        /// </summary>
        public bool ChangeRule(Guid ruleId, string ruleName, string ruleDescription, RuleAction? action, TrafficDirection? direction, ProtocolName? protocol, List<IPAddressEndpoint> ipAddresses, List<Guid> remoteVMIds, List<MACAddressEndpoint> macAddresses, List<Port> localPorts, List<Port> remotePorts, int priority, bool applyNow)
        {
            CheckLicense();
            var rule = GetVMRule(ruleId);
            if (rule == null)
                return false;
            rule.Name = ruleName;
            rule.Description = ruleDescription;
            rule.Action = action ?? rule.Action;
            rule.Direction = direction ?? rule.Direction;
            rule.Protocol = protocol ?? rule.Protocol;
            rule.IPAddresses = ipAddresses ?? rule.IPAddresses;
            rule.RemoteVMIds = remoteVMIds ?? rule.RemoteVMIds;
            rule.MACAddresses = macAddresses ?? rule.MACAddresses;
            rule.LocalPorts = localPorts ?? rule.LocalPorts;
            rule.RemotePorts = remotePorts ?? rule.RemotePorts;
            rule.Priority = priority;
            LogRule(rule, "changed", applyNow);
            return true;
        }

        /// <summary>
        /// State of a virtual machine
        /// </summary>
        public VMState GetVMState(Guid vmId)
        {
            return StateOf(vmId);
        }

        /// <summary>
        /// States of every virtual machine that a call has named
        /// </summary>
        public Dictionary<Guid, VMState> GetAllVMStates()
        {
            return new Dictionary<Guid, VMState>(States);
        }

        /// <summary>
        /// Configuration parameter value, null when unknown
        /// </summary>
        public string GetConfigParameter(string parameterName)
        {
            string value;
            return ConfigParameters.TryGetValue(parameterName, out value) ? value : null;
        }

        /// <summary>
        /// Set a configuration parameter
        /// </summary>
        public bool SetConfigParameter(string parameterName, string parameterValue, bool applyNow)
        {
            ConfigParameters[parameterName] = parameterValue;
            return true;
        }

        /// <summary>
        /// Settings of a virtual machine, null when never set
        /// </summary>
        public VMSettings GetVMSettings(Guid vmId)
        {
            VMSettings settings;
            return Settings.TryGetValue(vmId, out settings) ? settings : null;
        }

        /// <summary>
        /// Add an antivirus command to the target's log
        /// </summary>
        public string PushAVCommand(Guid targetId, bool isHost, string avCommand)
        {
            CheckLicense();
            List<string> log;
            if (!AVLogs.TryGetValue(targetId, out log))
                AVLogs[targetId] = log = new List<string>();
            var result = String.Format("Command '{0}' added for {1} {2}", avCommand, isHost ? "host" : "VM", targetId);
            log.Add(result);
            return result;
        }

        /// <summary>
        /// Remove a rule
        /// </summary>
        public bool RemoveRule(Guid ruleId, bool applyNow)
        {
            var rule = GetVMRule(ruleId);
            if (rule == null)
                return false;
            Rules.Remove(rule);
            LogRule(rule, "removed", applyNow);
            return true;
        }

        /// <summary>
        /// Packed schedules of a virtual machine, or of all for <b>Constant.AllMachinesId</b>
        /// </summary>
        public List<string> GetSchedules(Guid vmId)
        {
            return Schedules.Values
                .Where(s => vmId == Constant.AllMachinesId || s.VMId == vmId)
                .Select(s => s.Pack())
                .ToList();
        }

        /// <summary>
        /// Remove a schedule
        /// </summary>
        public bool RemoveSchedule(Guid scheduleId)
        {
            return Schedules.Remove(scheduleId);
        }

        /// <summary>
        /// Store a packed schedule, replacing one with the same Id
        /// </summary>
        public bool SetSchedule(string scheduleSerialized)
        {
            CheckLicense();
            var schedule = Schedule.Unpack(scheduleSerialized);
            Schedules[schedule.Id] = schedule;
            return true;
        }

        /// <summary>
        /// Switch antivirus protection of a virtual machine
        /// </summary>
        public bool SetVMAVState(Guid vmId, bool newState)
        {
            CheckLicense();
            StateOf(vmId).AVCheckEnabled = newState;
            return true;
        }

        /// <summary>
        /// Switch monitoring of a virtual machine
        /// </summary>
        public bool SetVMMonitoringState(Guid vmId, bool newState)
        {
            CheckLicense();
            StateOf(vmId).MonitoringEnabled = newState;
            return true;
        }

        /// <summary>
        /// Keep settings of a virtual machine
        /// </summary>
        public bool SetVMSettings(Guid vmId, VMSettings settings)
        {
            CheckLicense();
            StateOf(vmId);
            Settings[vmId] = settings;
            return true;
        }

        /// <summary>
        /// Antivirus log of a target
        /// </summary>
        public AVLogRecord GetAVLog(Guid targetId)
        {
            List<string> log;
            return new AVLogRecord { TargetId = targetId, Records = AVLogs.TryGetValue(targetId, out log) ? log.ToList() : new List<string>() };
        }
    }
}
