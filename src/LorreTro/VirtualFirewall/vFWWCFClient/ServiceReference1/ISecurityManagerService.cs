namespace LorreTro.VirtualFirewall.vFWWCFClient.ServiceReference1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.ISecurityManagerService")]
    public interface ISecurityManagerService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/GetVMRules", ReplyAction="http://tempuri.org/ISecurityManagerService/GetVMRulesResponse")]
        System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.Rule> GetVMRules(System.Guid vmId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/GetVMRule", ReplyAction="http://tempuri.org/ISecurityManagerService/GetVMRuleResponse")]
        LorreTro.CommonHelpers.CommonData.Rule GetVMRule(System.Guid ruleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/AddARPRule", ReplyAction="http://tempuri.org/ISecurityManagerService/AddARPRuleResponse")]
        bool AddARPRule(System.Guid vmId, System.Guid ruleId, string ruleName, string ruleDescription, LorreTro.CommonHelpers.CommonData.RuleAction action, LorreTro.CommonHelpers.CommonData.TrafficDirection direction, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.IPAddressEndpoint> ipAddresses, System.Collections.Generic.List<System.Guid> remoteVMIds, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.MACAddressEndpoint> macAddresses, bool applyNow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/AddIPRule", ReplyAction="http://tempuri.org/ISecurityManagerService/AddIPRuleResponse")]
        bool AddIPRule(System.Guid vmId, System.Guid ruleId, string ruleName, string ruleDescription, LorreTro.CommonHelpers.CommonData.RuleAction action, LorreTro.CommonHelpers.CommonData.TrafficDirection direction, LorreTro.CommonHelpers.CommonNames.ProtocolName protocol, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.IPAddressEndpoint> ipAddresses, System.Collections.Generic.List<System.Guid> remoteVMIds, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.MACAddressEndpoint> macAddresses, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.Port> localPorts, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.Port> remotePorts, bool applyNow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/AddBroadcastRule", ReplyAction="http://tempuri.org/ISecurityManagerService/AddBroadcastRuleResponse")]
        bool AddBroadcastRule(System.Guid vmId, System.Guid ruleId, string ruleName, string ruleDescription, LorreTro.CommonHelpers.CommonData.RuleAction action, LorreTro.CommonHelpers.CommonData.TrafficDirection direction, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.IPAddressEndpoint> ipAddresses, System.Collections.Generic.List<System.Guid> remoteVMIds, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.MACAddressEndpoint> macAddresses, bool applyNow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/GetFilteringLog", ReplyAction="http://tempuri.org/ISecurityManagerService/GetFilteringLogResponse")]
        System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.VFWEvent> GetFilteringLog(System.Guid vmId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/GetFilteringLogWithFilter", ReplyAction="http://tempuri.org/ISecurityManagerService/GetFilteringLogWithFilterResponse")]
        System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.VFWEvent> GetFilteringLogWithFilter(System.Guid vmId, System.DateTime startDate, int maxCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/ChangeRule", ReplyAction="http://tempuri.org/ISecurityManagerService/ChangeRuleResponse")]
        bool ChangeRule(System.Guid ruleId, string ruleName, string ruleDescription, System.Nullable<LorreTro.CommonHelpers.CommonData.RuleAction> action, System.Nullable<LorreTro.CommonHelpers.CommonData.TrafficDirection> direction, System.Nullable<LorreTro.CommonHelpers.CommonNames.ProtocolName> protocol, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.IPAddressEndpoint> ipAddresses, System.Collections.Generic.List<System.Guid> remoteVMIds, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.MACAddressEndpoint> macAddresses, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.Port> localPorts, System.Collections.Generic.List<LorreTro.CommonHelpers.CommonData.Port> remotePorts, int priority, bool applyNow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/GetVMState", ReplyAction="http://tempuri.org/ISecurityManagerService/GetVMStateResponse")]
        LorreTro.CommonHelpers.CommonData.VMState GetVMState(System.Guid vmId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/GetAllVMStates", ReplyAction="http://tempuri.org/ISecurityManagerService/GetAllVMStatesResponse")]
        System.Collections.Generic.Dictionary<System.Guid, LorreTro.CommonHelpers.CommonData.VMState> GetAllVMStates();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/GetConfigParameter", ReplyAction="http://tempuri.org/ISecurityManagerService/GetConfigParameterResponse")]
        string GetConfigParameter(string parameterName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/SetConfigParameter", ReplyAction="http://tempuri.org/ISecurityManagerService/SetConfigParameterResponse")]
        bool SetConfigParameter(string parameterName, string parameterValue, bool applyNow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/GetVMSettings", ReplyAction="http://tempuri.org/ISecurityManagerService/GetVMSettingsResponse")]
        LorreTro.CommonHelpers.CommonData.VMSettings GetVMSettings(System.Guid vmId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/PushAVCommand", ReplyAction="http://tempuri.org/ISecurityManagerService/PushAVCommandResponse")]
        string PushAVCommand(System.Guid targetId, bool isHost, string avCommand);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/RemoveRule", ReplyAction="http://tempuri.org/ISecurityManagerService/RemoveRuleResponse")]
        bool RemoveRule(System.Guid ruleId, bool applyNow);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/GetSchedules", ReplyAction="http://tempuri.org/ISecurityManagerService/GetSchedulesResponse")]
        System.Collections.Generic.List<string> GetSchedules(System.Guid vmId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/RemoveSchedule", ReplyAction="http://tempuri.org/ISecurityManagerService/RemoveScheduleResponse")]
        bool RemoveSchedule(System.Guid scheduleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/SetSchedule", ReplyAction="http://tempuri.org/ISecurityManagerService/SetScheduleResponse")]
        bool SetSchedule(string scheduleSerialized);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/SetVMAVState", ReplyAction="http://tempuri.org/ISecurityManagerService/SetVMAVStateResponse")]
        bool SetVMAVState(System.Guid vmId, bool newState);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/SetVMMonitoringState", ReplyAction="http://tempuri.org/ISecurityManagerService/SetVMMonitoringStateResponse")]
        bool SetVMMonitoringState(System.Guid vmId, bool newState);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/SetVMSettings", ReplyAction="http://tempuri.org/ISecurityManagerService/SetVMSettingsResponse")]
        bool SetVMSettings(System.Guid vmId, LorreTro.CommonHelpers.CommonData.VMSettings settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityManagerService/GetAVLog", ReplyAction="http://tempuri.org/ISecurityManagerService/GetAVLogResponse")]
        LorreTro.CommonHelpers.CommonData.AVLogRecord GetAVLog(System.Guid targetId);
    }
}
