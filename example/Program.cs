/*
 * Connects to the security manager service on the host named by the first argument, or on this
 * machine when there is none. It prints each virtual machine's antivirus and monitoring state,
 * then sets a configuration parameter and reads it back. It then tries to add a TCP rule for port
 * 80 to a newly generated machine id and lists that machine's rules.
 */
using LorreTro.CommonHelpers;
using LorreTro.CommonHelpers.CommonData;
using LorreTro.CommonHelpers.CommonNames;
using LorreTro.VirtualFirewall.vFWWCFClient;
using System;

namespace LorreTro.VirtualFirewall.Example
{
    /// <summary>
    /// Short example of the client library
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Entry point
        /// </summary>
        /// <param name="args">Host name; none - this machine</param>
        public static void Main(string[] args)
        {
            var settings = new HostConnectionSettings { HostName = args.Length > 0 ? args[0] : "" };
            using (var client = new WCFClient(settings))
            {
                foreach (var state in client.GetVMStates())
                    Console.WriteLine("VM {0}: antivirus {1}, monitoring {2}", state.Key, state.Value.AVCheckEnabled, state.Value.MonitoringEnabled);

                client.SetConfigParameter("LogLevel", "Verbose", true);
                Console.WriteLine("LogLevel = {0}", client.GetConfigParameter("LogLevel"));

                var vmId = Guid.NewGuid();
                try
                {
                    // An unlicensed service refuses this call with LicenseNeedException; the catch
                    // prints a notice and the program goes on.
                    client.AddIPRule(vmId, Guid.NewGuid(), "Web", "Allow HTTP", RuleAction.Allow, TrafficDirection.Incoming, ProtocolName.TCP,
                        null, null, null, new[] { new Port { First = 80, Last = 80 } }, null, true);
                }
                catch (LicenseNeedException)
                {
                    Console.WriteLine("licence needed");
                }
                // The machine id is new, so only a rule added above can appear here, and that rule
                // sets LocalPorts[0] to 80-80.
                foreach (var rule in client.GetVMRules(vmId))
                    Console.WriteLine("Rule {0}: {1} {2} {3}, local ports {4}-{5}", rule.Name, rule.Action, rule.Direction, rule.Protocol, rule.LocalPorts[0].First, rule.LocalPorts[0].Last);
            }
        }
    }
}
