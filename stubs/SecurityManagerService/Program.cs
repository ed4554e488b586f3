// Stand-in of the remote security manager service: the console program that runs it.
using System;
using System.Threading;

namespace LorreTro.VirtualFirewall.StandIn
{
    /// <summary>
    /// Runs the stand-in service until Enter or a signal
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Entry point
        /// </summary>
        public static void Main()
        {
            using (new SecurityManagerServiceHost())
            {
                Console.WriteLine("Security manager service stand-in (unlicensed) listening on {0}; Enter stops it.", SecurityManagerServiceHost.Address);
                if (Console.ReadLine() == null)
                    Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
