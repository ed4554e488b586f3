/*
 * Gives typed, synchronous calls to the remote security manager service. Each method hands its
 * arguments unchanged to the channel that ClientBase opens for the ISecurityManagerService
 * contract, and returns the service's reply as it is. The constructors only choose how the
 * endpoint is found, either from application configuration or from a binding and address passed
 * in. They add no state of their own. Rules, VM states and settings, filtering and antivirus logs,
 * configuration parameters and schedules all travel over this one channel. Once that channel has
 * faulted it cannot carry further calls, and a new client instance has to be built.
 */
namespace LorreTro.VirtualFirewall.vFWWCFClient.ServiceReference1 {
    /// <summary>
    /// The debugger steps over these one-line wrappers, so stepping into a call does not stop
    /// inside them.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SecurityManagerServiceClient : System.ServiceModel.ClientBase<ISecurityManagerService>, ISecurityManagerService {

    /// <summary>
    /// Takes the endpoint from the application's configuration; with no name given, WCF looks for
    /// the single endpoint configured for this contract.
    /// </summary>
    public SecurityManagerServiceClient() {
    }

    /// <summary>
    /// Picks one configured endpoint by its name, which matters when several endpoints exist for
    /// the contract.
    /// </summary>
    public SecurityManagerServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName) {
    }

    /// <summary>
    /// The address string replaces the address from the named configured endpoint, while its
    /// binding settings are kept.
    /// </summary>
    public SecurityManagerServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
    }

    public SecurityManagerServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }

    /// <summary>
    /// Needs no configuration file, because binding and address are built in code; this lets a
    /// caller set timeouts, security mode and message size limits before the client exists.
    /// </summary>
    public SecurityManagerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
        base(binding, remoteAddress) {
    }

    /// <summary>
    /// Returns the service's list unchanged; no filtering or sorting happens on this side.
    /// </summary>
    public System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.Rule> GetVMRules(System.Guid vmId) {
        return base.Channel.GetVMRules(vmId);
    }

    public LorreTro.CommonHelpers.CommonData.Rule GetVMRule(System.Guid ruleId) {
        return base.Channel.GetVMRule(ruleId);
    }

    /// <summary>
    /// Lists travel as given, so a null list reaches the service as null. The bool is the service's
    /// own success flag, not a transport result.
    /// </summary>
    public bool AddARPRule(System.Guid vmId, System.Guid ruleId, string ruleName, string ruleDescription, LorreTro.CommonHelpers.CommonData.RuleAction action, LorreTro.CommonHelpers.CommonData.TrafficDirection direction, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.IPAddressEndpoint> ipAddresses, System.Collections.Generic.List<System.Guid> remoteVMIds, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.MACAddressEndpoint> macAddresses, bool applyNow) {
        return base.Channel.AddARPRule(vmId, ruleId, ruleName, ruleDescription, action, direction, ipAddresses, remoteVMIds, macAddresses, applyNow);
    }
    
    /// <summary>
    /// Same shape as the ARP call, with a protocol and separate local and remote port lists added.
    /// </summary>
    public bool AddIPRule(System.Guid vmId, System.Guid ruleId, string ruleName, string ruleDescription, LorreTro.CommonHelpers.CommonData.RuleAction action, LorreTro.CommonHelpers.CommonData.TrafficDirection direction, LorreTro.CommonHelpers.CommonNames.ProtocolName protocol, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.IPAddressEndpoint> ipAddresses, System.Collections.Generic.List<System.Guid> remoteVMIds, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.MACAddressEndpoint> macAddresses, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.Port> localPorts, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.Port> remotePorts, bool applyNow) {
        return base.Channel.AddIPRule(vmId, ruleId, ruleName, ruleDescription, action, direction, protocol, ipAddresses, remoteVMIds, macAddresses, localPorts, remotePorts, applyNow);
    }
    
    public bool AddBroadcastRule(System.Guid vmId, System.Guid ruleId, string ruleName, string ruleDescription, LorreTro.CommonHelpers.CommonData.RuleAction action, LorreTro.CommonHelpers.CommonData.TrafficDirection direction, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.IPAddressEndpoint> ipAddresses, System.Collections.Generic.List<System.Guid> remoteVMIds, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.MACAddressEndpoint> macAddresses, bool applyNow) {
        return base.Channel.AddBroadcastRule(vmId, ruleId, ruleName, ruleDescription, action, direction, ipAddresses, remoteVMIds, macAddresses, applyNow);
    }
    
    public System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.VFWEvent> GetFilteringLog(System.Guid vmId) {
        return base.Channel.GetFilteringLog(vmId);
    }
    
    /// <summary>
    /// startDate and maxCount are not range-checked here, so how zero, negative or future values
    /// behave is up to the service.
    /// </summary>
    public System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.VFWEvent> GetFilteringLogWithFilter(System.Guid vmId, System.DateTime startDate, int maxCount) {
        return base.Channel.GetFilteringLogWithFilter(vmId, startDate, maxCount);
    }
    
    /// <summary>
    /// A null action, direction or protocol is sent as null, and the service decides what that
    /// means. priority is a plain int and is always sent.
    /// </summary>
    public bool ChangeRule(System.Guid ruleId, string ruleName, string ruleDescription, LorreTro.CommonHelpers.CommonData.RuleAction?action, LorreTro.CommonHelpers.CommonData.TrafficDirection?direction, LorreTro.CommonHelpers.CommonNames.ProtocolName?protocol, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.IPAddressEndpoint> ipAddresses, System.Collections.Generic.List<System.Guid> remoteVMIds, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.MACAddressEndpoint> macAddresses, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.Port> localPorts, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.Port> remotePorts, int priority, bool applyNow) {
        return base.Channel.ChangeRule(ruleId, ruleName, ruleDescription, action, direction, protocol, ipAddresses, remoteVMIds, macAddresses, localPorts, remotePorts, priority, applyNow);
    }
    
    public LorreTro.CommonHelpers.CommonData.VMState GetVMState(System.Guid vmId) {
        return base.Channel.GetVMState(vmId);
    }
    
    /// <summary>
    /// The dictionary is keyed by VM Guid, so each machine appears at most once.
    /// </summary>
    public System.Collections.Generic.Dictionary<System.Guid, LorreTro.CommonHelpers.CommonData.VMState> GetAllVMStates() {
        return base.Channel.GetAllVMStates();
    }
    
    public string GetConfigParameter(string parameterName) {
        return base.Channel.GetConfigParameter(parameterName);
    }
    
    /// <summary>
    /// The value crosses as a string, so the caller serializes it and the service interprets it.
    /// </summary>
    public bool SetConfigParameter(string parameterName, string parameterValue, bool applyNow) {
        return base.Channel.SetConfigParameter(parameterName, parameterValue, applyNow);
    }
    
    public LorreTro.CommonHelpers.CommonData.VMSettings GetVMSettings(System.Guid vmId) {
        return base.Channel.GetVMSettings(vmId);
    }
    
    /// <summary>
    /// isHost tells the service whether targetId names the host or a virtual machine; the reply
    /// string is returned without parsing.
    /// </summary>
    public string PushAVCommand(System.Guid targetId, bool isHost, string avCommand) {
        return base.Channel.PushAVCommand(targetId, isHost, avCommand);
    }
    
    public bool RemoveRule(System.Guid ruleId, bool applyNow) {
        return base.Channel.RemoveRule(ruleId, applyNow);
    }
    
    /// <summary>
    /// Schedules come back in serialized string form, and turning them into objects is left to the
    /// caller.
    /// </summary>
    public System.Collections.Generic.List<string> GetSchedules(System.Guid vmId) {
        return base.Channel.GetSchedules(vmId);
    }
    
    public bool RemoveSchedule(System.Guid scheduleId) {
        return base.Channel.RemoveSchedule(scheduleId);
    }
    
    /// <summary>
    /// Expects a schedule already serialized by the caller.
    /// </summary>
    public bool SetSchedule(string scheduleSerialized) {
        return base.Channel.SetSchedule(scheduleSerialized);
    }
    
    public bool SetVMAVState(System.Guid vmId, bool newState) {
        return base.Channel.SetVMAVState(vmId, newState);
    }
    
    public bool SetVMMonitoringState(System.Guid vmId, bool newState) {
        return base.Channel.SetVMMonitoringState(vmId, newState);
    }
    
    public bool SetVMSettings(System.Guid vmId, LorreTro.CommonHelpers.CommonData.VMSettings settings) {
        return base.Channel.SetVMSettings(vmId, settings);
    }
    
    public LorreTro.CommonHelpers.CommonData.AVLogRecord GetAVLog(System.Guid targetId) {
        return base.Channel.GetAVLog(targetId);
    }}
}
