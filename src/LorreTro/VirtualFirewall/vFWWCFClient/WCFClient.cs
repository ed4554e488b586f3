using LorreTro.CommonHelpers;
using LorreTro.CommonHelpers.CommonData;
using LorreTro.CommonHelpers.CommonNames;
using LorreTro.VirtualFirewall.vFWWCFClient.ServiceReference1;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace LorreTro.VirtualFirewall.vFWWCFClient
{
    /// <summary>
    /// WCF client class
    /// </summary>
    public class WCFClient:
        IScheduleManager,
        IDisposable
    {
        /// <summary>
        /// Host connection settings object instance.
        /// </summary>
        private HostConnectionSettings ConnectionSettings;

        /// <summary>
        /// Internal connection with service
        /// </summary>
        private SecurityManagerServiceClient _InternalClient;

        /// <summary>
        /// Service connection instance
        /// </summary>
        protected SecurityManagerServiceClient InternalClient
        {
            // Hands out one shared proxy and rebuilds it when it can no longer carry calls. A call
            // that faults mid-flight still throws to its caller, and the next access replaces the
            // proxy.
            get
            {
                if (_InternalClient != null)
                {
                    // The idle check uses InactivityTimeout, the same value as the channel's
                    // ReceiveTimeout. Example: the last call was at 10:00 and a new access comes
                    // at 10:41. Since 10:40 < 10:41, the old session is dropped and a new one is
                    // opened instead of reusing a timed-out one.
                    if (_InternalClient.State == CommunicationState.Faulted || _InternalClient.State == CommunicationState.Closed || _InternalClient.State == CommunicationState.Closing || LastCallTime + InactivityTimeout < DateTime.Now)
                    {
                        // Abort is used rather than Close because Close on a faulted channel
                        // throws, while Abort returns without waiting on the network.
                        _InternalClient.Abort();
                        _InternalClient = null; //To force recreation
                    }
                }
                // Also reached on first use, when no proxy exists yet. If CreateClient throws, the
                // field stays null, so the next access tries again.
                if (_InternalClient == null)
                    _InternalClient = CreateClient(ConnectionSettings);
                // The timestamp moves on every access, before the remote call runs, so each
                // operation restarts the 40-minute idle window.
                lock (LastCallTimeSync)
                    LastCallTime = DateTime.Now;
                return _InternalClient;
            }
        }

        /// <summary>
        /// Connection timeout
        /// </summary>
        private static TimeSpan ConnectionOperationsTimeout = new TimeSpan(0, 3, 0);

        /// <summary>
        /// Receive/Inactivity timeout
        /// </summary>
        private static TimeSpan InactivityTimeout = new TimeSpan(0, 40, 0); //To ensure the session is alive even for long continous process

        /// <summary>
        /// Time of the last call to service.
        /// </summary>
        private DateTime LastCallTime = DateTime.Now;

        /// <summary>
        /// Sync object for locking when get LastCallTime
        /// </summary>
        private object LastCallTimeSync = new object();

        /// <summary>
        /// Create client instance with specified connection options
        /// </summary>
        /// <param name="settings">Connection settings object instance</param>
        public WCFClient(
            HostConnectionSettings settings)
        {
            // Only stores the settings, and no connection is made until InternalClient is first
            // read. A null here makes HostName and the first call throw NullReferenceException.
            ConnectionSettings = settings;
        }

        /// <summary>
        /// Initiate connection to host forcedly.
        /// </summary>
        public void InitConnectionForced()
        {
            // Reading the property opens the connection now, so address, credential or network
            // errors surface at this point rather than on the first operation.
            var t = InternalClient; //Forced creation
        }

        /// <summary>
        /// Hostname
        /// </summary>
        public string HostName { get { return ConnectionSettings.HostName; } }

        /// <summary>
        /// Create connection for specified connection setting object instance
        /// </summary>
        /// <param name="settings">Connection settings object instance</param>
        /// <returns>Internal client object instance</returns>
        private SecurityManagerServiceClient CreateClient(
            HostConnectionSettings settings)
        {
            SecurityManagerServiceClient internalClient = null;

            var endpointAdress = new
                EndpointAddress(String.Format("net.tcp://{0}:8788/SecurityManagerService",
                (String.IsNullOrEmpty(settings.HostName)) ? Dns.GetHostName() : settings.HostName));
            NetTcpBinding tcp = new NetTcpBinding(SecurityMode.None);

            // Open, send and close each get 3 minutes, so connecting to an unreachable host can
            // block for up to that long.
            tcp.OpenTimeout = tcp.SendTimeout = tcp.CloseTimeout = ConnectionOperationsTimeout;
            // Kept equal to InactivityTimeout so the idle check in InternalClient replaces the
            // proxy by the time the channel's receive timeout would fault it.
            tcp.ReceiveTimeout = InactivityTimeout;
            tcp.TransferMode = TransferMode.Buffered;
            // 33554432 bytes is 32 MiB, and a larger reply, such as a long log list, fails with a
            // quota error. In Buffered mode WCF requires MaxBufferSize to equal
            // MaxReceivedMessageSize, so both are set together.
            tcp.MaxReceivedMessageSize = tcp.MaxBufferSize = 33554432;
            // Credentials are attached only when a user name is given. Otherwise the proxy is
            // created without them. The password is copied as is, null included.
            if (!string.IsNullOrEmpty(settings.UserName))
            {
                tcp.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                internalClient = new SecurityManagerServiceClient(tcp, endpointAdress);
                internalClient.ClientCredentials.UserName.UserName = settings.UserName;
                internalClient.ClientCredentials.UserName.Password = settings.Password;
            }
            else
                internalClient = new SecurityManagerServiceClient(tcp, endpointAdress);
            // Opening here makes connection failures show up inside CreateClient. On failure,
            // Abort frees the channel, and the bare throw keeps the original exception and its
            // stack trace.
            try
            {
                internalClient.Open();
            }
            catch
            {
                internalClient.Abort();
                throw;
            }

            // Returned already open, so InternalClient never stores a proxy that failed to open.
            return internalClient;
        }

        /// <summary>
        /// Get list of rules for specified virtual machine
        /// </summary>
        /// <param name="vmId">Virtual machine unique identifier</param>
        /// <returns>List of rules for specified virtual machine</returns>
        public IEnumerable<Rule> GetVMRules(
            Guid vmId)
        {
            // Faults from this call reach the caller unchanged. Only the methods with the license
            // check below translate them.
            return InternalClient.GetVMRules(vmId);
        }

        /// <summary>
        /// Get rule for specified identifier
        /// </summary>
        /// <param name="ruleId">Rule unique identifier</param>
        /// <returns>Rule object</returns>
        public Rule GetVMRule(Guid ruleId)
        {
            return InternalClient.GetVMRule(ruleId);
        }

        /// <summary>
        /// Get states of virtual machines
        /// </summary>
        /// <returns>States of virtual machines</returns>
        public Dictionary<Guid, VMState> GetVMStates()
        {
            return InternalClient.GetAllVMStates();
        }

        /// <summary>
        /// Get state of specified virtual machine
        /// </summary>
        /// <param name="vmId">Virtual machine unique identifier</param>
        /// <returns>Virtual machine state</returns>
        public VMState GetVMState(Guid vmId)
        {
            return InternalClient.GetVMState(vmId);
        }

        /// <summary>
        /// Change virtual machine antivirus protection availability
        /// </summary>
        /// <param name="vmId">Virtual machine unique identifier</param>
        /// <param name="newState">New state: <b>true</b> - antivirus protection enabled, <b>false</b> - disabled</param>
        public void SetAVCheckState(
            Guid vmId,
            Boolean newState)
        {
            try
            {
                // The bool result of the service call is discarded, so failure is seen only as an
                // exception.
                InternalClient.SetVMAVState(vmId, newState);
            }
            catch (Exception e)
            {
                // The service reports errors as FaultException<ExceptionDetail>. When Detail.Type
                // names LicenseNeedException (full name, compared case-insensitively), a local
                // LicenseNeedException is thrown so callers can catch that type instead of
                // inspecting the fault. Any other exception is rethrown.
                var fe = e as FaultException<ExceptionDetail>;
                if (fe != null
                    && String.Compare(fe.Detail.Type, typeof(LicenseNeedException).FullName, true) == 0)
                    throw new LicenseNeedException();
                else
                    throw e;
            }
        }

        /// <summary>
        /// Change virtual machine monitoring state
        /// </summary>
        /// <param name="vmId">Virtual machine unique identifier</param>
        /// <param name="newState">New state: <b>true</b> - virtual machine monitoring enabled, <b>false</b> - disabled</param>
        public bool SetMonitoringState(
            Guid vmId,
            Boolean newState)
        {
            try
            {
                return InternalClient.SetVMMonitoringState(vmId, newState);
            }
            catch (Exception e)
            {
                var fe = e as FaultException<ExceptionDetail>;
                // Same license fault mapping as in SetAVCheckState.
                if (fe != null
                    && String.Compare(fe.Detail.Type, typeof(LicenseNeedException).FullName, true) == 0)
                    throw new LicenseNeedException();
                else
                    throw e;
            }
        }

        /// <summary>
        /// Add the traffic filtering rule via IP profiles
        /// </summary>
        /// <param name="vmId">Virtual machine unique identifier</param>
        /// <param name="ruleId">New rule unique identifier</param>
        /// <param name="ruleName">Rule name</param>
        /// <param name="ruleDescription">Rule description</param>
        /// <param name="action">Rule action</param>
        /// <param name="direction">Traffic direction (income - outcome rule)</param>
        /// <param name="protocol">Traffic protocol</param>
        /// <param name="ipAddresses">List of IP address-subnet-action items</param>
        /// <param name="remoteVMIds">List of VMs for matching with remote MAC address of traffic</param>
        /// <param name="macAddresses">List of MAC address-action items</param>
        /// <param name="localPorts">List of local port region object instance</param>
        /// <param name="remotePorts">List of remote port region object instance</param>
        /// <param name="applyNow">true - apply rule change to filtering environment, false - not apply</param>
        /// <returns>true - rule successful added, false - failed to add</returns>
        public bool AddIPRule(
            Guid vmId,
            Guid ruleId,
            string ruleName,
            string ruleDescription,
            RuleAction action,
            TrafficDirection direction,
            ProtocolName protocol,
            IEnumerable<IPAddressEndpoint> ipAddresses,
            IEnumerable<Guid> remoteVMIds,
            IEnumerable<MACAddressEndpoint> macAddresses,
            IEnumerable<Port> localPorts,
            IEnumerable<Port> remotePorts,
            bool applyNow)
        {
            try
            {
                // The contract takes List, so each sequence is materialized here with ToList
                // before the call goes out. A lazy sequence is enumerated exactly once at this
                // point, and null stays null.
                return InternalClient.AddIPRule(vmId, ruleId, ruleName, ruleDescription, action, direction, protocol,
                    ipAddresses != null ? ipAddresses.ToList() : null,
                    remoteVMIds != null ? remoteVMIds.ToList() : null,
                    macAddresses != null ? macAddresses.ToList() : null,
                    localPorts != null ? localPorts.ToList() : null,
                    remotePorts != null ? remotePorts.ToList() : null,
                    applyNow);
            }
            catch (Exception e)
            {
                var fe = e as FaultException<ExceptionDetail>;
                // Same license fault mapping as in SetAVCheckState.
                if (fe != null
                    && String.Compare(fe.Detail.Type, typeof(LicenseNeedException).FullName, true) == 0)
                    throw new LicenseNeedException();
                else
                    throw e;
            }
        }

        /// <summary>
        /// Add the traffic filtering rule via ARP profiles
        /// </summary>
        /// <param name="vmId">Virtual machine unique identifier</param>
        /// <param name="ruleId">New rule unique identifier</param>
        /// <param name="ruleName">Rule name</param>
        /// <param name="ruleDescription">Rule description</param>
        /// <param name="action">Rule action</param>
        /// <param name="direction">Traffic direction (income - outcome rule)</param>
        /// <param name="ipAddresses">List of IP address-action items</param>
        /// <param name="remoteVMIds">List of VMs for matching with remote MAC address of traffic</param>
        /// <param name="macAddresses">List of MAC address-action items</param>
        /// <param name="applyNow">true - apply rule change to filtering environment, false - not apply</param>
        /// <returns>true - rule successful added, false - failed to add</returns>
        public bool AddARPRule(
            Guid vmId,
            Guid ruleId,
            string ruleName,
            string ruleDescription,
            RuleAction action,
            TrafficDirection direction,
            IEnumerable<IPAddressEndpoint> ipAddresses,
            IEnumerable<Guid> remoteVMIds,
            IEnumerable<MACAddressEndpoint> macAddresses,
            bool applyNow)
        {
            try
            {
                // Same conversion as in AddIPRule: null stays null, and any other sequence is
                // copied into a List.
                return InternalClient.AddARPRule(vmId, ruleId, ruleName, ruleDescription, action, direction,
                    ipAddresses != null ? ipAddresses.ToList() : null,
                    remoteVMIds != null ? remoteVMIds.ToList() : null,
                    macAddresses != null ? macAddresses.ToList() : null,
                    applyNow);
            }
            catch (Exception e)
            {
                var fe = e as FaultException<ExceptionDetail>;
                // Same license fault mapping as in SetAVCheckState.
                if (fe != null
                    && String.Compare(fe.Detail.Type, typeof(LicenseNeedException).FullName, true) == 0)
                    throw new LicenseNeedException();
                else
                    throw e;
            }
        }

        /// <summary>
        /// Add the traffic filtering rule via broadcast profiles
        /// </summary>
        /// <param name="vmId">Virtual machine unique identifier</param>
        /// <param name="ruleId">New rule unique identifier</param>
        /// <param name="ruleName">Rule name</param>
        /// <param name="ruleDescription">Rule description</param>
        /// <param name="action">Rule action</param>
        /// <param name="direction">Traffic direction (income - outcome rule)</param>
        /// <param name="ipAddresses">List of IP address-action items</param>
        /// <param name="remoteVMIds">List of VMs for matching with remote MAC address of traffic</param>
        /// <param name="macAddresses">List of MAC address-action items</param>
        /// <param name="applyNow">true - apply rule change to filtering environment, false - not apply</param>
        /// <returns>true - rule successful added, false - failed to add</returns>
        public bool AddBroadcastRule(
            Guid vmId,
            Guid ruleId,
            string ruleName,
            string ruleDescription,
            RuleAction action,
            TrafficDirection direction,
            IEnumerable<IPAddressEndpoint> ipAddresses,
            IEnumerable<Guid> remoteVMIds,
            IEnumerable<MACAddressEndpoint> macAddresses,
            bool applyNow)
        {
            try
            {
                // Same conversion as in AddIPRule: null stays null, and any other sequence is
                // copied into a List.
                return InternalClient.AddBroadcastRule(vmId, ruleId, ruleName, ruleDescription, action, direction,
                    ipAddresses != null ? ipAddresses.ToList() : null,
                    remoteVMIds != null ? remoteVMIds.ToList() : null,
                    macAddresses != null ? macAddresses.ToList() : null,
                    applyNow);
            }
            catch (Exception e)
            {
                var fe = e as FaultException<ExceptionDetail>;
                // Same license fault mapping as in SetAVCheckState.
                if (fe != null
                    && String.Compare(fe.Detail.Type, typeof(LicenseNeedException).FullName, true) == 0)
                    throw new LicenseNeedException();
                else
                    throw e;
            }
        }

        /// <summary>
        /// Remove rule object form the database
        /// </summary>
        /// <param name="ruleId">Rule object unique identifier</param>
        /// <param name="applyNow">true - apply rule change to filtering environment, false - not apply</param>
        /// <returns>true - rule successful removed, false - failed to remove</returns>
        public bool RemoveRule(Guid ruleId, bool applyNow)
        {
            return InternalClient.RemoveRule(ruleId, applyNow);
        }

        /// <summary>
        /// Change attributes of specified rule in the database
        /// </summary>
        /// <param name="ruleId">Rule unique identifier</param>
        /// <param name="ruleName">New rule name</param>
        /// <param name="ruleDescription">New rule description</param>
        /// <param name="action">New rule action</param>
        /// <param name="direction">New traffic direction (income - outcome rule)</param>
        /// <param name="protocol">New traffic protocol</param>
        /// <param name="ipAddresses">New list of IP address-subnet-action items</param>
        /// <param name="remoteVMIds">New list of VMs for matching with remote MAC address of traffic</param>
        /// <param name="macAddresses">New list of MAC address-action items</param>
        /// <param name="localPorts">New list of local port region object instance</param>
        /// <param name="remotePorts">New list of remote port region object instance</param>
        /// <param name="priority">New Rule priority</param>
        /// <param name="applyNow">true - apply rule change to filtering environment, false - not apply</param>
        /// <returns>true - rule successful changed, false - failed to change</returns>
        public bool ChangeRule(
            Guid ruleId,
            string ruleName,
            string ruleDescription,
            RuleAction? action,
            TrafficDirection? direction,
            ProtocolName? protocol,
            IEnumerable<IPAddressEndpoint> ipAddresses,
            IEnumerable<Guid> remoteVMIds,
            IEnumerable<MACAddressEndpoint> macAddresses,
            IEnumerable<Port> localPorts,
            IEnumerable<Port> remotePorts,
            int priority,
            bool applyNow)
        {
            try
            {
                // Same List conversion as in AddIPRule. priority is sent as given, with no range
                // check here.
                return InternalClient.ChangeRule(ruleId, ruleName, ruleDescription, action, direction, protocol,
                    ipAddresses != null ? ipAddresses.ToList() : null,
                    remoteVMIds != null ? remoteVMIds.ToList() : null,
                    macAddresses != null ? macAddresses.ToList() : null,
                    localPorts != null ? localPorts.ToList() : null,
                    remotePorts != null ? remotePorts.ToList() : null,
                    priority,
                    applyNow);
            }
            catch (Exception e)
            {
                var fe = e as FaultException<ExceptionDetail>;
                // Same license fault mapping as in SetAVCheckState.
                if (fe != null
                    && String.Compare(fe.Detail.Type, typeof(LicenseNeedException).FullName, true) == 0)
                    throw new LicenseNeedException();
                else
                    throw e;
            }
        }

        /// <summary>
        /// Get settings for specified virtual machine
        /// </summary>
        /// <param name="vmId">Virtual machine unique identifier</param>
        /// <returns>Virtual machine settings object instance</returns>
        public VMSettings GetVMSettings(Guid vmId)
        {
            return InternalClient.GetVMSettings(vmId);
        }

        /// <summary>
        /// Set settings for specified virtual machine
        /// </summary>
        /// <param name="vmId">Virtual machine unique identifier</param>
        /// <param name="settings">Virtual machine settings object instance</param>
        /// <returns>true - success, false - fail</returns>
        public bool SetVMSettings(Guid vmId, VMSettings settings)
        {
            try
            {
                return InternalClient.SetVMSettings(vmId, settings);
            }
            catch (Exception e)
            {
                var fe = e as FaultException<ExceptionDetail>;
                // Same license fault mapping as in SetAVCheckState.
                if (fe != null
                    && String.Compare(fe.Detail.Type, typeof(LicenseNeedException).FullName, true) == 0)
                    throw new LicenseNeedException();
                else
                    throw e;
            }
        }

        /// <summary>
        /// Get filtering/monitoring log records
        /// </summary>
        /// <param name="vmId">Virtual machine unique indetifier</param>
        /// <returns>List of events on this machine with filtering/monitoring</returns>
        public List<VFWEvent> GetLogRecords(Guid vmId)
        {
            return InternalClient.GetFilteringLog(vmId);
        }

        /// <summary>
        /// Get filtering/monitoring log record with filter
        /// </summary>
        /// <param name="vmId">Virtual machine unique indetifier</param>
        /// <param name="startDate">Begin of events GMT date</param>
        /// <param name="maxCount">Maximum number of records</param>
        /// <returns>List of events on this machine with filtering/monitoring</returns>
        public List<VFWEvent> GetLogRecords(Guid vmId, DateTime startDate, int maxCount)
        {
            // startDate is sent without conversion, so it has to be in GMT already, as the summary
            // states.
            return InternalClient.GetFilteringLogWithFilter(vmId, startDate, maxCount);
        }

        /// <summary>
        /// Push antivirus command
        /// </summary>
        /// <param name="vmId">Target virtual machine identifier</param>
        /// <param name="isHost">true - command is for host, false - for virutal machine</param>
        /// <param name="command">Command itself</param>
        /// <returns>Command addition result</returns>
        public string PushAVCommand(Guid vmId, Boolean isHost, string command)
        {
            try
            {
                return InternalClient.PushAVCommand(vmId, isHost, command);
            }
            catch (Exception e)
            {
                var fe = e as FaultException<ExceptionDetail>;
                // Same license fault mapping as in SetAVCheckState.
                if (fe != null
                    && String.Compare(fe.Detail.Type, typeof(LicenseNeedException).FullName, true) == 0)
                    throw new LicenseNeedException();
                else
                    throw e;
            }
        }

        /// <summary>
        /// Set parameter in general configuration
        /// </summary>
        /// <param name="parameterName">Parameter unique name</param>
        /// <param name="parameterValue">Parameter value in serialized form</param>
        /// <param name="applyNow">true - setting change needs applying now, false - not applied now</param>
        /// <returns>true - success, false - fail</returns>
        public bool SetConfigParameter(
            string parameterName,
            string parameterValue,
            bool applyNow)
        {
            return InternalClient.SetConfigParameter(parameterName, parameterValue, applyNow);
        }

        /// <summary>
        /// Get parameter from general configuration
        /// </summary>
        /// <param name="parameterName">Parameter unique name</param>
        /// <returns>Parameter value in serialized form</returns>
        public string GetConfigParameter(string parameterName)
        {
            return InternalClient.GetConfigParameter(parameterName);
        }

        /// <summary>
        /// Get log record info on results of antivirus scan
        /// </summary>
        /// <param name="targetId">Target Id: Virtual machine Id or <b>Constant.HypervisorSign</b> for host</param>
        /// <returns>Log record</returns>
        public AVLogRecord GetAVLog(Guid targetId)
        {
            return InternalClient.GetAVLog(targetId);
        }

        /// <summary>
        /// This code added to correctly implement the disposable pattern.
        /// </summary>
        public void Dispose()
        {
            // Releases the proxy now. SuppressFinalize then keeps the finalizer from running a
            // second Dispose(false).
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Flag: Has Dispose already been called?
        /// </summary>
        bool disposed = false;

        /// <summary>
        /// Dispose inherited method implementation
        /// </summary>
        /// <param name="disposing">Current object is disposing</param>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (_InternalClient != null)
                    {
                        // A faulted proxy is aborted because Close would throw on it. A healthy
                        // one is closed so the session ends in order.
                        if (_InternalClient.State == CommunicationState.Faulted)
                            _InternalClient.Abort();
                        else
                            _InternalClient.Close();
                        _InternalClient = null;
                    }
                }
                // Indicate that the instance has been disposed.
                disposed = true;
            }
        }

        /// <summary>
        /// Use C# destructor syntax for finalization code.
        /// This destructor will run only if the Dispose method
        /// does not get called.
        /// It gives your base class the opportunity to finalize.
        /// Do not provide destructors in types derived from this class.
        /// </summary>
        ~WCFClient()
        {
            // Passing false skips the proxy, because in a finalizer the referenced WCF objects may
            // already have been finalized.
            Dispose(false);
        }

        #region IScheduleManager

        /// <summary>
        /// Get schedules for all machines.
        /// </summary>
        /// <returns>List of schedule objects</returns>
        public List<Schedule> GetSchedules()
        {
            // Constant.AllMachinesId asks the service for the schedules of every machine. Each
            // string is turned back into a Schedule by Unpack, and a null list from the service
            // makes Select throw ArgumentNullException.
            return InternalClient.GetSchedules(Constant.AllMachinesId)
                .Select(o => Schedule.Unpack(o))
                .ToList();
        }

        /// <summary>
        /// Get schedules for specified virtual machine
        /// </summary>
        /// <param name="vmId">Virtual machine unique identifier</param>
        /// <returns>List of schedule objects</returns>
        public List<Schedule> GetVMSchedules(Guid vmId)
        {
            // Same unpacking as GetSchedules, limited to one machine.
            return InternalClient.GetSchedules(vmId)
                .Select(o => Schedule.Unpack(o))
                .ToList();
        }

        /// <summary>
        /// Remove schedule object form the database
        /// </summary>
        /// <param name="scheduleId">Schedule unique identifier</param>
        /// <returns>true - success, false - fail</returns>
        public bool RemoveSchedule(Guid scheduleId)
        {
            return InternalClient.RemoveSchedule(scheduleId);
        }

        /// <summary>
        /// Set schedule for machine (new or change for existing)
        /// </summary>
        /// <param name="schedule">Schedule object to set</param>
        /// <returns>Operation status</returns>
        public bool SetSchedule(Schedule schedule)
        {
            try
            {
                // The schedule goes over the wire as the string from Pack. A null schedule throws
                // NullReferenceException here, which is not a fault and is rethrown as it is.
                return InternalClient.SetSchedule(schedule.Pack());
            }
            catch (Exception e)
            {
                var fe = e as FaultException<ExceptionDetail>;
                // Same license fault mapping as in SetAVCheckState.
                if (fe != null
                    && String.Compare(fe.Detail.Type, typeof(LicenseNeedException).FullName, true) == 0)
                    throw new LicenseNeedException();
                else
                    throw e;
            }
        }
        #endregion
    }
}
